/*
 * Appliance records: HomeApplianceDto for one appliance and HomeApplianceListDto for a list with a
 * total. ApplianceTypeDto and ApplianceBrandDto are lookup entries whose imported and deleted
 * markers are strings.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto.HomeAppliance
{
    public class HomeApplianceDto
    {

        public string home_appliance_id { get; set; }

        /// <summary>
        /// Type and brand come as descriptions, not as the ids that ApplianceTypeDto and
        /// ApplianceBrandDto hold.
        /// </summary>
        public string home_appliance_type_description { get; set; }

        public string home_appliance_model { get; set; }

        public string home_appliance_brand_description { get; set; }

        public string home_appliance_description { get; set; }

        public string home_appliance_label_photo { get; set; }
        public string home_appliance_purchase_date { get; set; }
        public string home_appliance_purchase_invoice_photo { get; set; }

        /// <summary>
        /// The two delete_ fields are plain strings set per instance, next to the photo references
        /// they name.
        /// </summary>
        public string delete_invoice_photo_home_appliance { get; set; }


        public string delete_label_photo_home_appliance { get; set; }

    }

    public class HomeApplianceListDto
    {
        public IList<HomeApplianceDto> list_of_home_appliances { get; set; }

        /// <summary>
        /// A string kept apart from the list. Nothing here ties it to
        /// list_of_home_appliances.Count.
        /// </summary>
        public string total { get; set; }
    }

    public class ApplianceTypeDto
    {
        public string home_appliance_type_id { get; set; }
        public string home_appliance_type_description { get; set; }
        public string home_appliance_type_imported { get; set; }
        public string home_appliance_type_deleted { get; set; }

    }

    public class ApplianceBrandDto
    {
        public string home_appliance_brand_id { get; set; }
        public string home_appliance_brand_description { get; set; }
        public string home_appliance_brand_imported { get; set; }
        public string home_appliance_brand_deleted { get; set; }
    }
}
