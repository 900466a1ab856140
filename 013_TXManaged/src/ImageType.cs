/*
 * Enumerates image formats; UNKNOWN is zero, so an unset ImageType value equals UNKNOWN.
 */
namespace TXManaged
{    
    public enum ImageType
    {
        UNKNOWN,
        bmp,
        jpg,
        gif,
        tif,
        png,
        emf,
        wmf
    }
}
