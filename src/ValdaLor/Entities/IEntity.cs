namespace ValdaLor.Entities
{
    /// <summary>Marks a class that stands for a row of a table.</summary>
    public interface IEntity
    {
    }
}
