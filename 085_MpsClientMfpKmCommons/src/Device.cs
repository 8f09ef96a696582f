namespace Mps.Client.Mfp.Km.Commons.Device
{
}
