/*
 * Item, task and preview of the current player position; ToString joins item and task, for example
 * "I1 - T2".
 */
namespace Alea.Shared.Model.Player
{
    public class SessionNavigationState
    {
        public string Item { get; set; } = string.Empty;
        public string Task { get; set; } = string.Empty;
        public string Preview { get; set; } = string.Empty;

        public override string ToString()
        {
            return Item + " - " + Task;
        }
    }
}
