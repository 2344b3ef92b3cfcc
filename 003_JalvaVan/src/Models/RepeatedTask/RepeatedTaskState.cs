/*
 * Lifecycle states of a repeated task, numbered 0 to 2: enabled, disabled, deleted.
 */
namespace JalvaVan.Models.RepeatedTask
{
    public enum RepeatedTaskState
    {
        ENABLE = 0,
        DISABLE = 1,
        DELETE = 2
    }
}
