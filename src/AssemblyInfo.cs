using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("Obsalin.Tests")]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("7a441679-eb5b-402c-b4f6-c74927155c66")]

// Version information for an assembly consists of the following four values:
//
// Major Version
// Minor Version 
// Build Number
// Revision
//
[assembly: AssemblyVersion("1.2.0.0")]
[assembly: AssemblyFileVersion("1.2")]
