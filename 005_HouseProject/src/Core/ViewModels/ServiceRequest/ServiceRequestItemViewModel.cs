/*
 * Holds one selectable service for the service request list, copying its id, title, type flag and
 * logo from a `ServiceRequestItem`. The DTO constructor copies the fields at once; the
 * parameterless one creates an empty item and copies only when `Update` runs.
 */
using Dradetix.Core.ViewModels;
using HouseProject.Core.Dto;

namespace HouseProject.Core.ViewModels.ServiceRequest
{
    public class ServiceRequestItemViewModel : BaseViewModel
    {
        public HouseProject.Core.Dto.ServiceRequestItem model { get; set; }

        public string Id { get; set; } = "";

        public ServiceRequestItemViewModel()
        {
            model = new HouseProject.Core.Dto.ServiceRequestItem();
        }

        public ServiceRequestItemViewModel(HouseProject.Core.Dto.ServiceRequestItem _model)
        {
            model = _model;
            InitModel();
        }

        public override void Update()
        {
            base.Update();
            this.Loading.Show();
            InitModel();
            OnUpdate(UpdateState.Successfull);
        }

        private void InitModel()
        {
            // A null model leaves the display properties at their current values.
            if (model == null)
                return;
            this.Id = model.item_id;
            this.Name = model.item_title;
            // True only when `item_type` is exactly `normal`; any other value, including null,
            // gives false.
            this.Type = model.item_type == "normal";
            // The logo is decoded at 100 by 100, cached in memory, and uses the default
            // placeholder if loading fails.
            this.Logo = new ImageViewModel
            {
                Url = model.item_logo,
                Storage = StorageType.Memory,
                DownsampleWidth = 100,
                DownsampleHeight = 100,
                ErrorPlaceholder = ImageViewModel.DefaultPlaceholder
            };
        }

        public string Name { get; set; }

        public bool Type { get; set; }

        public ImageViewModel Logo { get; set; }

        
    }
}
