/*
 * Plain reactive holder that pairs an enabled flag with an image.
 */
using Dradetix.Core.ViewModels;
using ReactiveUI;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class EstimatePaymantViewModel : ReactiveObject
    {
        public bool IsEnabled { get; set; }

        public ImageViewModel Image { get; set; }
    }
}
