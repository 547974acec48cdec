/*
 * One checklist entry identified by Key, with its checked state and whether it is optional or
 * automatic.
 */
using Newtonsoft.Json;

namespace SydaFen.RestApi.Model
{
    public class CheckListCheck
    {
        public string Description { get; set; }

        public bool Checked { get; set; }

        public string Key { get; set; }

        public bool Optional { get; set; }

        public bool Automatic { get; set; }
    }
}
