using System;
using System.IO;

namespace CPNStateTool
{
    /// <summary>
    /// Delegate for (not only) xml-file handling - 
    /// decreases the dependencies when any xml file is specified.
    /// </summary>
    /// <returns></returns>
    public delegate Stream StreamCallerDelegate();
}
