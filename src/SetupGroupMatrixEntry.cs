namespace MideVio.Neo.ModelData
{
    #region Public Classes
    #endregion
}
