using System.Xml;

using NordaVan;

namespace CPNStateTool
{
    /// <summary>
    /// Interface for all future factories in case of the 
    /// way of computing the states and the state changes.
    /// </summary>
    public interface ICPNFactory
    {
        /// <summary>
        /// loads the specifications of the model.
        /// </summary>
        /// <param name="spec">specification xml-document</param>
        void LoadSpec(XmlDocument spec);

        /// <summary>
        /// gets (computed for translation) CPN-model  
        /// with net and declarations modifications.
        /// </summary>
        /// <returns>the in-CPN model</returns>
        ICPN GetCPN();

        /// <summary>
        /// Exposes the colour sets. 
        /// </summary>
        /// <returns>colour sets</returns>
        IKolekceMnozinBarev GetColourSets();

        /// <summary>
        /// Makes the variable types accessible.
        /// </summary>
        /// <returns>variable types</returns>
        IKolekcePromennych GetVarTypes();

        /// <summary>
        /// Gets the list of constant types to lookup their specificas.
        /// </summary>
        /// <returns></returns>
        IKolekceKonstant GetConstTypes();

        /// <summary>
        /// Modifies all stored paramethers, values etc 
        /// to the state in which they were before loading
        /// of the model specification.
        /// </summary>
        void UnloadSpec();
    }

}
