/*
 * A tweakable value of type T, read on demand through Get.
 */
namespace LanveDor.Services.Tweaks
{
    public interface ITweakValue<T>
    {
        T Get();
    }
}
