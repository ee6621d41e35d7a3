// Stand-in for the BIM host's side of the model transfer library (REX.DRevit2Robot): the document's structural
// elements (family instances, walls, floors, wall foundations) go into an exchange model as members, each with its
// unique id, category, name and parameters (by name, as text); an exchange model coming back sets the parameters of
// the elements its members name. The exchange model's format: stubs/SMX/Core/Schema.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.SMX.Core;
using Autodesk.SMX.Core.Schema;

namespace REX.DRevit2Robot
{
    public static class RobotTransferRVT
    {
        private static readonly Type[] StructuralClasses = { typeof(FamilyInstance), typeof(Wall), typeof(Floor), typeof(WallFoundation) };

        /// <summary>
        /// The document's model as the text of an exchange model (the epilog pass marks it kind="epilog"). The
        /// settings are the transfer's settings text, which this side does not read.
        /// </summary>
        public static string RunTransferRSA(Document doc, string settings, IObserver observer, bool isEpilog)
        {
            SMXModel model = new SMXModel { Kind = isEpilog ? "epilog" : "" };
            foreach (Element element in new FilteredElementCollector(doc).WhereElementIsNotElementType()
                .Where(e => StructuralClasses.Contains(e.GetType())))
            {
                Member member = model.AddMember(new Member
                {
                    RevitId = element.UniqueId,
                    Category = element.Category == null ? "" : element.Category.BuiltInCategory.ToString(),
                    Name = element.Name,
                });
                foreach (Parameter parameter in element.Parameters)
                {
                    string value = ValueText(parameter);
                    if (value != null)
                    {
                        member.Params[parameter.Definition.Name] = value;
                    }
                }
            }
            observer.Message(new Message { Type = Message.MessageType.Info, Text = model.Members.Count + " elements sent" });
            return model.SaveToText();
        }

        /// <summary>
        /// Applies the exchange model to the document in one transaction: each member's parameters that differ from
        /// its element's are set. A member whose element is not in the document is reported. False, with nothing
        /// changed, when the observer stops the transfer.
        /// </summary>
        public static bool RunTransferRVT(Document doc, string strSMX, string settings, IObserver observer)
        {
            SMXModel model = SMXModel.LoadFromText(strSMX);
            Dictionary<string, Element> elements = new FilteredElementCollector(doc).WhereElementIsNotElementType()
                .ToElements().GroupBy(e => e.UniqueId).ToDictionary(g => g.Key, g => g.First());

            using (Transaction transaction = new Transaction(doc, "Robot to Revit"))
            {
                transaction.Start();
                int changed = 0;
                foreach (Member member in model.Members)
                {
                    if (!observer.ShouldContinue())
                    {
                        transaction.RollBack();
                        return false;
                    }
                    Element element;
                    if (member.RevitId == null || !elements.TryGetValue(member.RevitId, out element))
                    {
                        observer.Message(new ModelMessage { Type = Message.MessageType.Warning, ModelMessageContent = ModelMessage.ModelMessageType.ElementNotFound, Text = member.RevitId ?? "" });
                        continue;
                    }
                    bool elementChanged = false;
                    foreach (Parameter parameter in element.Parameters)
                    {
                        string value;
                        if (member.Params.TryGetValue(parameter.Definition.Name, out value) && value != ValueText(parameter) && SetValueText(parameter, value))
                        {
                            elementChanged = true;
                        }
                    }
                    if (elementChanged)
                    {
                        changed++;
                        observer.Message(new Message { Type = Message.MessageType.Info, Text = "updated " + element.Name + " (" + element.Id + ")" });
                    }
                }
                transaction.Commit();
                observer.Message(new Message { Type = Message.MessageType.Info, Text = changed + " elements updated" });
            }
            return true;
        }

        private static string ValueText(Parameter parameter)
        {
            switch (parameter.StorageType)
            {
                case StorageType.String: return parameter.AsString();
                case StorageType.Double: return parameter.AsDouble().ToString("R", CultureInfo.InvariantCulture);
                case StorageType.Integer: return parameter.AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.ElementId: return parameter.AsElementId().ToString();
                default: return null;
            }
        }

        private static bool SetValueText(Parameter parameter, string value)
        {
            switch (parameter.StorageType)
            {
                case StorageType.String: return parameter.Set(value);
                case StorageType.Double: return parameter.Set(double.Parse(value, CultureInfo.InvariantCulture));
                case StorageType.Integer: return parameter.Set(int.Parse(value, CultureInfo.InvariantCulture));
                case StorageType.ElementId: return parameter.Set(new ElementId(long.Parse(value, CultureInfo.InvariantCulture)));
                default: return false;
            }
        }
    }
}
