/*
 * Pixel layouts: monochrome, BGR interleaved or RGB interleaved, each in an 8-bit and a 16-bit
 * variant.
 */
namespace ZENLELIO.MTB.Api
{
    public enum ImageFormats : int
    {
        Monochrome_8bit           = 0,
        BGR_Interleaved_8bit      = 1,
        RGB_Interleaved_8bit      = 2,
        Monochrome_16bit          = 3,
        BGR_Interleaved_16bit     = 4,
        RGB_Interleaved_16bit     = 5
    };
}
