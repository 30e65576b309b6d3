/*
 * Generic element settings handler that reads and configures its values as a two-dimensional array
 * of T.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [ComVisible(false)]
  public interface IMTBLEDArrayElementSettingsValueHandler<T> : IMTBLEDArrayElementSettingsHandler
  {
    bool Get(out T[,] values);

    bool Configure(T[,] values);
  }
}
