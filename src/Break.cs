/*
 * Holds one break's start and end times as unparsed strings.
 */
namespace MideVio.Neo.ModelData {
    #region Public Classes
    public class Break { public string StartTime; public string EndTime; }
    #endregion
}
