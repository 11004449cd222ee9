/*
 * Describes one item, with a display size that defaults to 1024 by 768.
 */
namespace Alea.Shared.Model.Player
{
    public class ItemDefinition
    {
        public string Id { get; set; } = "";
        public string Name { get; set; } = "";
        public string Task { get; set; } = "";
        public string Revision { get; set; } = "";
        public string RuntimeVersion { get; set; } = "";
        public string TypeName { get; set; } = "";
        public int ItemWidth { get; set; } = 1024;
        public int ItemHeight { get; set; } = 768;

        /// <summary>
        /// Compares Id only; a null argument gives false while Id is non-null.
        /// </summary>
        public bool Matches(ItemDefinition? definition)
        {
            return Id == definition?.Id;
        }

        /// <summary>
        /// For example, Name A, Task B and Revision 2 give "A / B (Rev: 2)".
        /// </summary>
        public override string ToString()
        {
            return $"{Name} / {Task} (Rev: {Revision})";
        }
    }
}
