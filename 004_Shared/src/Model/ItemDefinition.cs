/*
 * Plain data holder that pairs an item identifier with its item, task and runtime strings.
 */
namespace Alea.Shared.Model
{
    public class ItemDefinition
    {
        public string ItemId { get; set; } = string.Empty;
        public string Item { get; set; } = string.Empty;
        public string Task { get; set; } = string.Empty;
        public string Runtime { get; set; } = string.Empty;
    }
}
