namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// One of the two zoom units that a coupled zoom couples.
    /// </summary>
    public interface IMTBCoupledZoomZoom : IMTBZoom
    {
    }
}
