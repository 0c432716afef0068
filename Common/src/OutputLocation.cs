/*
 * Names the output locations a FreqPlannerOutput can be placed at, with None meaning unassigned.
 */
namespace Common
{
    public enum OutputLocation
    {
        None,
        Y0,
        Y2,
        Y4,
        Y5,
        Y6,
        Y7
    }
}
