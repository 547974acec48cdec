/*
 * Pairs a list of Result entries with a list of Item entries in one object.
 */
using System.Collections.Generic;
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Search
{
    internal class ResultItemModel
    {        
        public List<Result> lstResultTable { get; set; }
        public List<Item> lstItemTable { get; set; }
    }
}
