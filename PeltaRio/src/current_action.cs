/*
 * Holds a Process field and a dynamic temp_robot; the constructor does nothing.
 */
namespace PeltaRio
{
    class current_action
    {
        

        Process curent_action_data;
        public dynamic temp_robot;

        public current_action() 
        {
        }
    }
}
