/*
 * Interface identifier string for IROForm, kept as a constant for COM attributes.
 */
using System;

namespace Autodesk.Common.Interfaces
{
    class Guids
    {
        public const String IGUID_IROForm = "848A1DB0-8CAB-4702-BBE6-88EDB594F1A5";
    }
}
