namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Key type used to look up the MTB channel sinks in the sink properties.
	/// </summary>
	public class MyKey
	{
	}
}
