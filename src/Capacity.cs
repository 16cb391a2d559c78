/*
 * Pairs a capacity count with a switch time, both plain integers.
 */
namespace MideVio.Neo.ModelData
{
    #region Public Classes
    public class Capacity { public int SwitchTime; public int CapacityCount; }
    #endregion
}
