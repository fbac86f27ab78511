// Stands in for the FFImageLoading namespaces the app imports without using a member (FFImageLoading, .Work, .Transformations):
// one type each keeps those using directives valid.
namespace FFImageLoading
{
    public static class ImageService { }
}

namespace FFImageLoading.Work
{
    public interface ITransformation { }
}

namespace FFImageLoading.Transformations
{
    public abstract class TransformationBase : FFImageLoading.Work.ITransformation { }
}
