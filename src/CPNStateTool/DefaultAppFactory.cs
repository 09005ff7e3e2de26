/*
 * Satisfies IAppFactory by returning a new StateControl, StateFactory or CPNStateFactory on every
 * call; nothing is cached or shared between calls.
 */
namespace CPNStateTool
{
    public class DefaultAppFactory : IAppFactory
    {
        public IControl MakeControl()
        {
            return new StateControl();
        }

        public IStateFactory MakeStateFactory()
        {
            return new StateFactory();
        }

        public ICPNFactory MakeCPNFactory()
        {
            return new CPNStateFactory();
        }
    }
}
