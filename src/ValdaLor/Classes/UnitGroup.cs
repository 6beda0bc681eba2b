namespace ValdaLor.Classes
{
    /// <summary>A group of units that convert into each other (length, mass, ...), in the order of UnitConverter.Units.</summary>
    public class UnitGroup
    {
        public static readonly UnitGroup[] UnitGroups =
        {
            new UnitGroup("طول"),
            new UnitGroup("جرم"),
            new UnitGroup("مساحت"),
            new UnitGroup("حجم"),
            new UnitGroup("زمان"),
            new UnitGroup("فشار"),
            new UnitGroup("دما"),
        };

        public string Name { get; }

        public UnitGroup(string name)
        {
            Name = name;
        }
    }
}
