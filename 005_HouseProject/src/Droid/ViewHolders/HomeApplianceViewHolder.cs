/*
 * Displays the type, brand, model and acquisition date of one home appliance in a list row. The
 * regular font is applied once in OnCreate, and all four labels are refilled on every Bind.
 */
using System;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using HouseProject.Core.Extensions;
using HouseProject.Core.ViewModels.Documents;

namespace HouseProject.Droid.ViewHolders
{
    public class HomeApplianceViewHolder : AbsViewHolder<HomeApplianceDetailViewModel>
    {
        public HomeApplianceViewHolder(View view) : base(view)
        {

        }

        [InjectView(Resource.Id.type_lbl)]
        TextView TypeLbl { get; set; }

        [InjectView(Resource.Id.brand_lbl)]
        TextView BrandLbl { get; set; }

        [InjectView(Resource.Id.model_lbl)]
        TextView ModelLbl { get; set; }

        [InjectView(Resource.Id.acquire_data_lbl)]
        TextView AcquiredDataLbl { get; set; }

        public override void OnCreate()
        {
            base.OnCreate();
            // The font is applied through the row's root view rather than label by label, and it
            // runs once after base setup.
            ItemView.SetFonts(MyFont.Regular);
        }

        public override void Bind(HomeApplianceDetailViewModel model)
        {
            TypeLbl.Text = model.Type;
            BrandLbl.Text = model.Brand;
            ModelLbl.Text = model.Model;
            // When Date is null, the conditional access yields null and AppDateToString is
            // skipped, so the label receives null text.
            AcquiredDataLbl.Text = model.Date?.AppDateToString();
        }
    }
}
