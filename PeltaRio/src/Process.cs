/*
 * Describes one automation action: a number, a name, a type, a description and a display name,
 * plus dynamically typed data, success and failure values. It also derives button image paths from
 * the display name.
 */
using System;

namespace PeltaRio
{
    public class Process
    {
        public int action_number { get; set; }

        public string action_discription { get; set; }

        public string action_name { get; set; }

        public string action_type { get; set; }

        public string name_display { get; set; }

        public dynamic action_data { get; set; }

        public dynamic action_sucess { get; set; }

        public dynamic action_failure { get; set; }

        public string ImageUrl
        {
            get
            {
                // Lowercases name_display, so a null name_display throws here; "Click" gives
                // "../Images_Button/click.png".
                return "../Images_Button/" + this.name_display.ToLower() + ".png";
            }
        }


        public string ImageUrl1
        {
            get
            {
                // Same path with "1" placed before the extension, e.g.
                // "../Images_Button/click1.png".
                return "../Images_Button/" + this.name_display.ToLower() + "1.png";
            }
        }

    }
}
