/*
 * Declares the callback signature that receives one frame as a string.
 */
namespace Refeitório.SigeServer
{
    public delegate void FrameRecebida(string frame);
}
