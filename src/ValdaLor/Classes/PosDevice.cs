namespace ValdaLor.Classes
{
    /// <summary>A kind of card reader that Pos drives (Pos.PosDeviceList): its id (Pos.DeviceID) and name.</summary>
    public class PosDevice
    {
        public int ID;
        public string Name;

        public PosDevice(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
