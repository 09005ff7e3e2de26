namespace CPNStateTool
{
    /// <summary>
    /// Factory for creating links between CPN-Model and its tools.
    /// </summary>
    public interface IAppFactory
    {
        /// <summary>
        /// factory methode for constructing a Control.
        /// </summary>
        /// <returns></returns>
        IControl MakeControl();

        /// <summary>
        ///   factory methode for constructin a stateFactory.
        /// </summary>
        /// <returns></returns>
        IStateFactory MakeStateFactory();

        /// <summary>
        ///  factory methode for constructing a CPNFactory.
        /// </summary>
        /// <returns></returns>
        ICPNFactory MakeCPNFactory();
    }
}
