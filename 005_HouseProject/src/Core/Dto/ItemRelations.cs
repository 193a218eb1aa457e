/*
 * A named item with a list of related items, each made of an id and a name.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto
{
    public class ItemRelations
    {
        public string item_name { get; set; }
        public List<ItemRelation> item_relations { get; set; }
    }

    public class ItemRelation
    {
        public string item_id { get; set; }
        public string item_name { get; set; }
    }
}
