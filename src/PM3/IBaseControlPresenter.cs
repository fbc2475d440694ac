namespace PM3
{
    /// <summary>
    /// The presenter of the base-station view, as that view holds it.
    /// </summary>
    public interface IBaseControlPresenter
    {
    }
}
