/*
 * Builds a test document from an IRCException. Header comments describe the exception, then a root
 * Input/InputSegment element holds the solver's concrete, steel, geometry and rebar elements
 * followed by a runTest element. That runTest element repeats the failing call as an element named
 * after the method, with one attribute per data record, then adds a GetResult request naming
 * ResistanceResult.
 */
using System;
using System.Collections.Generic;
using Autodesk.CodeChecking.Concrete;
using Autodesk.Common;

using System.Linq;
using System.Xml.Linq;
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    /// <summary>
    /// Serializer
    /// </summary>
    public static class Serializer
    {
        public static XDocument Serialize(IRCException rcException)
        {
            List<XComment> rcExceptionDescription = SerializeRcExceptionDescription(rcException);
            // The as-cast yields null when RCSolver is not an RCSolver, and SolverSerializer then
            // returns an empty list, so the segment holds only the test element.
            var solverXml = SolverSerializer.Serialize(rcException.RCSolver as RCSolver);

            XElement test = new XElement(XMLName.runTest.ToString(),
                new XAttribute(XMLName.name.ToString(), "IRCException serialization"),
                SerializeRcExceptionData(rcException));
            test.Add(new XElement(XMLName.GetResult.ToString(),
                new XAttribute(XMLName.name.ToString(), XMLName.ResistanceResult.ToString())));

            // The comment list sits at document level before the root; Input is the single root
            // element.
            return new XDocument(
                rcExceptionDescription,
                new XElement(XMLName.Input.ToString(),
                    new XElement(XMLName.InputSegment.ToString(),
                        solverXml, test)));
        }

        private static XElement SerializeRcExceptionData(IRCException rcException)
        {
            // MethodName and every record Name become XML names, so they must be valid names; a
            // duplicate record name makes XElement throw.
            return new XElement(rcException.MethodName.ToString(),
                rcException.RCDataRecords.Select(s => new XAttribute(s.Name.ToString(), s.ValueString)));
        }

        private static List<XComment> SerializeRcExceptionDescription(IRCException rcException)
        {
            List<XComment> rcExceptionDescription = new List<XComment>();
            // Blank comments frame the description, so it reads as a header block at the top of
            // the document.
            rcExceptionDescription.Add(new XComment(""));
            rcExceptionDescription.Add(new XComment("IRCException"));
            rcExceptionDescription.Add(new XComment(""));
            // Only these two types add Type and Message lines. Any other implementation gets just
            // the framing comments.
            if (rcException is RCArgumentException)
            {
                rcExceptionDescription.Add(new XComment("Type:RCArgumentException"));
                var exc = rcException as ArgumentException;
                rcExceptionDescription.Add(new XComment("Message  :" + exc.Message));
                rcExceptionDescription.Add(new XComment("ParamName:" + exc.ParamName));
            }
            else if (rcException is RCException)
            {
                rcExceptionDescription.Add(new XComment("Type:RCException"));
                var exc = rcException as Exception;
                rcExceptionDescription.Add(new XComment("Message  :" + exc.Message));
            }
            rcExceptionDescription.Add(new XComment(""));
            return rcExceptionDescription;
        }


    }

}
