/*
 * Reads and writes the option templates of a checked-list dialog as XML and keeps them in an
 * in-memory Templates model. A configuration document supplies the global items, their default
 * states, their images and the item groups. A data document supplies named templates, each with
 * its checked options and its own groups, plus the name of the active template. Loading clears the
 * model, parses the configuration first so every template can be seeded with the global items,
 * then parses the templates and picks the active one; saving rebuilds the data node of the loaded
 * data document, or creates a fresh document with a header. Items and names are interned by out
 * name, so one Item object and its on flag are shared by every template and group that names it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

namespace Autodesk.Common.DOptionSetOrganizer
{   
    /// <summary>
    /// Holds the two parsed documents and the model built from them. The load, save and settings
    /// methods all work through xmlDoc, so each call may replace what an earlier call loaded.
    /// </summary>
    [ComVisible(false)]
    internal class RobotCheckedDialogInfo
    {
        #region Interface

        /// <summary>
        /// Set to true only while LoadData runs, then put back to its previous value; nothing else
        /// in this class reads it.
        /// </summary>
        protected bool isReadMode;
        /// <summary>
        /// Configuration document. Only its data node is read, during XML2List, and it is never
        /// written back.
        /// </summary>
        protected XmlDocument xmlCfg;
        /// <summary>
        /// Data document. Every load and save method reloads or rebuilds this instance, and
        /// List2XML replaces it with a new document when no data node is found.
        /// </summary>
        protected XmlDocument xmlDoc;
        /// <summary>
        /// Model handed to callers. Loading clears and refills it in place rather than creating a
        /// new instance, so references held elsewhere stay valid.
        /// </summary>
        public Templates templates;

        /// <summary>
        /// Starts with empty documents and an empty model; activeTemplate keeps the int default 0
        /// until a load or Clear sets it, and GetActiveTemplate still returns null because the list
        /// is empty.
        /// </summary>
        public RobotCheckedDialogInfo()
        {
            isReadMode = false;
            xmlCfg = new XmlDocument();
            xmlDoc = new XmlDocument();
            templates = new Templates();
        }

        /// <summary>
        /// Loads both documents from streams and rebuilds the model. newVersion reports whether the
        /// configuration's content version is greater than the data's, but unlike the string
        /// overload nothing is merged or rewritten. Exceptions from XmlDocument.Load reach the
        /// caller.
        /// </summary>
        public virtual bool Load(Stream cfg, Stream data, out Boolean newVersion)
        {
            xmlCfg.Load(cfg);
            xmlDoc.Load(data);
            return XML2List(out newVersion);
        }

        /// <summary>
        /// String-path load that can also upgrade the data file. Any exception from loading,
        /// parsing or saving is caught and turned into a false result, so callers cannot tell a
        /// missing file from a malformed one.
        /// </summary>
        public virtual bool Load(string cfg, string data)
        {
            try
            {
                bool newVersion;
                bool ret = true;
                xmlCfg.Load(cfg);
                xmlDoc.Load(data);
                ret = XML2List(out newVersion);
                // newVersion is set only when the configuration's version compares greater than
                // the data's, and XML2List has then already raised XML_CMD_KEY_VERSION_CONTENT to
                // the configuration's version.
                if (newVersion)
                {
                   
                    FileInfo fiCfg = new FileInfo(cfg);
                    FileInfo fiData = new FileInfo(data);

                    // Looks for a file with the data file's name inside the configuration's
                    // directory. For example, cfg at dir/cfg/a.xml and data at dir/user/b.xml give
                    // dir/cfg/b.xml.
                    string newpath = (fiCfg.DirectoryName + Path.DirectorySeparatorChar + fiData.Name);
                    FileInfo fiNewPath = new FileInfo(newpath);

                    if (fiNewPath.Exists)
                    {
                        XmlDocument xmlNewCfg = new XmlDocument();
                        xmlNewCfg.Load(newpath);

                        string versNewC;
                        XmlNode newDataCfg = GetData(xmlNewCfg, out versNewC);
                        // The merge runs only when that file is at exactly the configuration's
                        // version. A file at any other version is ignored and the data file is not
                        // rewritten.
                        if (string.Compare(versNewC, XML_CMD_KEY_VERSION_CONTENT) == 0)
                        {
                            string versC;
                            XmlNode dataCfg = GetData(xmlDoc, out versC);
                            // Copies the read-only templates from that file into the data node,
                            // then stamps the new version into the data header so the next load no
                            // longer reports a newer version.
                            SaveNewVersion(newDataCfg, dataCfg);
                            SaveContentVersionData(xmlDoc, XML_CMD_KEY_VERSION_CONTENT);
                            // Saves the merged document over the data file and rebuilds the model
                            // from it; the newVersion reported by this second pass is not used.
                            xmlDoc.Save(data);
                            ret = XML2List(out newVersion);

                        }
                       
                    }
             
                }

                return ret;

            }
            catch (Exception e)
            { e.Message.ToString(); }

            // Reached only after an exception was caught above.
            return false;
        }

        /*Loading only templates for list*/
        public virtual bool LoadOnlyTemp(string data)
        {
            try
            {
                
                bool ret = true;
               
                xmlDoc.Load(data);
               
                 // Clear resets only the active index and the template list. The Item objects from
                 // the configuration are reused, and UpdateItems seeds each template with them.
                 templates.Clear();

                 string version;
                // LoadData with a null configuration skips LoadCfg, so the method returns true
                // unless an exception is caught.
                XmlNode dataCfg = GetData(xmlDoc, out version);
                if (data != null)
                    ret = LoadData(null, dataCfg);

                return ret;

            }
            catch (Exception e)
            { e.Message.ToString(); }

            return false;
        }

        /// <summary>
        /// Same as the stream overload, but reads both documents from text readers.
        /// </summary>
        public virtual bool Load(TextReader cfg, TextReader data, out Boolean newVersion)
        {
            xmlCfg.Load(cfg);
            xmlDoc.Load(data);
            return XML2List(out newVersion);
        }

        /// <summary>
        /// Rebuilds the model from xmlCfg and xmlDoc. ClearAll empties the templates, the global
        /// items and the configuration groups but keeps the name dictionary, so Name objects
        /// survive reloads. With no ROXML/data node in the data document the model is left empty,
        /// the result is true and newVersion stays false.
        /// </summary>
        protected bool XML2List(out Boolean newVersion)
        {
            newVersion = false;
            bool ret = true;
            templates.ClearAll();

            string versC;
            XmlNode dataCfg = GetData(xmlCfg, out versC);
            // Passing the field as the out argument stores the data document's header version in
            // XML_CMD_KEY_VERSION_CONTENT, or "1.0" when no version appears before the data node;
            // addHeader later writes this value.
            XmlNode data = GetData(xmlDoc, out XML_CMD_KEY_VERSION_CONTENT);
            if (data != null)
            {
                // LoadData parses the configuration before the templates, which lets each template
                // start from the global item list. dataCfg is null when the configuration has no
                // data node, and LoadCfg is then skipped.
                ret = LoadData(dataCfg, data);

                // string.Compare compares the versions as text, not as numbers. "1.1" against
                // "1.0" is greater and sets newVersion, while "1.10" against "1.9" compares
                // smaller because '1' sorts before '9'.
                if (string.Compare(versC, XML_CMD_KEY_VERSION_CONTENT) > 0)
                {
                    XML_CMD_KEY_VERSION_CONTENT = versC;
                    newVersion = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Parses the configuration data node into the global model. Returns true when the node has
        /// any children and false otherwise; unknown child elements are ignored, not rejected.
        /// </summary>
        protected bool LoadCfg(XmlNode data)
        {
            bool ret = false;
            int i, j, k;
            XmlNode nd;
            if (data.HasChildNodes)
            {
                for (i = 0; i < data.ChildNodes.Count; i++)
                {
                    nd = data.ChildNodes[i];
                    // itemGroups holds itemGroup elements. Each one becomes a global Item flagged
                    // isCfgGroup and a CfgGroup that lists its member items.
                    if (nd.Name == XML_CMD_KEY_ITEM_GROUPS)
                    {
                        if (nd.HasChildNodes)
                        {
                            for (j = 0; j < nd.ChildNodes.Count; j++)
                            {
                                XmlNode nd2 = nd.ChildNodes[j];
                                if (nd2.Name == XML_CMD_KEY_ITEM_GROUP)
                                {
                                    string name = null;

                                    if (nd2.Attributes != null && nd2.Attributes.Count > 0)
                                    {
                                        for (k = 0; k < nd2.Attributes.Count; k++)
                                        {
                                            XmlNode nd3 = nd2.Attributes.Item(k);
                                            if (nd3.Name == "name")
                                                name = nd3.Value;
                                        }
                                    }

                                    // A group without a non-empty name attribute is skipped
                                    // together with all its items.
                                    if (name != null && name.Length > 0)
                                    {
                                        // Add2Global returns the existing Item when the name is
                                        // already registered, so a group and an option with the
                                        // same name share one Item with both flags set.
                                        Item it = templates.Add2Global(name);
                                        it.isCfgGroup = true;

                                        CfgGroup grp = new CfgGroup(it);

                                        if (nd2.HasChildNodes)
                                        {
                                            for (int q = 0; q < nd2.ChildNodes.Count; q++)
                                            {
                                                XmlNode nd4 = nd2.ChildNodes[q];
                                                if (nd4.Name == XML_CMD_KEY_ITEM)
                                                {
                                                    string itemname = null;
                                                    // Items default to checked. When a default attribute
                                                    // is present, only the exact text "true" keeps the
                                                    // item checked; "True" or "1" leave it unchecked.
                                                    bool defItemValue = true;
                                                    if (nd4.Attributes != null && nd4.Attributes.Count > 0)
                                                    {
                                                        for (int s = 0; s < nd4.Attributes.Count; s++)
                                                        {
                                                            XmlNode nd5 = nd4.Attributes.Item(s);
                                                            if (nd5.Name == "name")
                                                                itemname = nd5.Value;
                                                            else if (nd5.Name == XML_CMD_KEY_ITEM_DEFAULT)
                                                                defItemValue = getBool(nd5.Value);
                                                        }
                                                    }

                                                    if (itemname != null && itemname.Length > 0)
                                                    {
                                                        Item it1 = templates.Add2Global(itemname);
                                                        it1.isCfgItem = true;
                                                        CfgGroupItem grpitem = new CfgGroupItem(it1);
                                                        grpitem.defaultValue = defItemValue;
                                                        // The item's shared on flag starts at its default.
                                                        // If the same item name appears in several groups,
                                                        // the last one parsed sets the initial state.
                                                        it1.on = grpitem.defaultValue;
                                                        grp.grItem.Add(grpitem);
                                                    }
                                                }
                                            }

                                            // A group with no named item is not added to
                                            // globalCfgGroupList, although its Item stays in the
                                            // global list flagged as a group.
                                            if (grp.grItem.Count > 0)
                                            {
                                                templates.globalCfgGroupList.Add(grp);

                                            }
                                        }


                                    }
                                }
                            }
                        }
                    }
                    else if (nd.Name == XML_CMD_KEY_ITEM_OPTIONS)
                    {
                        // options lists plain items, each with an optional image attribute.
                        if (nd.HasChildNodes)
                        {
                            for (j = 0; j < nd.ChildNodes.Count; j++)
                            {
                                XmlNode nd2 = nd.ChildNodes[j];
                                if (nd2.Name == XML_CMD_KEY_ITEM)
                                {
                                    string name = null;
                                    string strBmp = null;

                                    if (nd2.Attributes != null && nd2.Attributes.Count > 0)
                                    {
                                        for (k = 0; k < nd2.Attributes.Count; k++)
                                        {
                                            XmlNode nd3 = nd2.Attributes.Item(k);
                                            if (nd3.Name == "name")
                                                name = nd3.Value;
                                            else if (nd3.Name == XML_CMD_KEY_IMAGE)
                                                strBmp = nd3.Value;
                                        }
                                    }

                                    if (name != null && name.Length > 0)
                                    {
                                        Item it = templates.Add2Global(name);

                                       
                                        // IsSomeBmp is only ever set to true here; nothing in this
                                        // class resets it, not even ClearAll.
                                        if ((strBmp != null) && (strBmp.Length > 0))
                                        {
                                            it.strBmp = strBmp;
                                            templates.IsSomeBmp = true;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

                // True as soon as the node has children, even if none of them were recognized.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Builds the template list from a data node, loading the configuration first when cfg is
        /// given. Returns the LoadCfg result when cfg is given and true otherwise; the template
        /// pass never changes the result.
        /// </summary>
        protected bool LoadData(XmlNode cfg, XmlNode data)
        {
            // isReadMode is raised for the whole load and the old value put back at the end, so
            // nested calls do not clear it early. An exception skips the restore.
            bool oldFlag = isReadMode;
            isReadMode = true;
            bool ret = true;
            if (cfg != null)
                ret = LoadCfg(cfg);

            if (data.HasChildNodes)
            {
                string activeTamplName = "";
                int i;
                XmlNode nd;
                for (i = 0; i < data.ChildNodes.Count; i++)
                {
                    nd = data.ChildNodes[i];
                    if (nd.Name == XML_CMD_KEY_TEMPLATE)
                    {
                        Template tpl = new Template();
                        // Each new template starts with every item known so far. All global items
                        // go into itemList, and those not flagged as configuration groups also go
                        // into outList, whose on flags are what the save methods write.
                        tpl.UpdateItems(templates.globalItemList);
                        int j;

                        if (nd.Attributes != null && nd.Attributes.Count > 0)
                        {
                            for (j = 0; j < nd.Attributes.Count; j++)
                            {
                                XmlNode nd2 = nd.Attributes.Item(j);
                                if (nd2.Name == "name")
                                {
                                    // GetName interns the name, so templates, groups and items
                                    // with the same out name share one Name object.
                                    Name name = templates.GetName(nd2.Value);
                                    tpl.name = name;
                                }
                                else if (nd2.Name == XML_CMD_KEY_READ_ONLY_TEMPLATE)
                                    tpl.isReadOnly = getBool(nd2.Value);
                            }
                        }

                        // A template whose name attribute is empty is not added, and its children
                        // are not read.
                        if (tpl.name.GetOutName().Length > 0)
                        {
                            if (nd.HasChildNodes)
                            {
                                for (j = 0; j < nd.ChildNodes.Count; j++)
                                {
                                    XmlNode nd2 = nd.ChildNodes[j];
                                    if (nd2.Name == XML_CMD_KEY_ITEM_OPTIONS)
                                    {
                                        if (nd2.HasChildNodes)
                                        {
                                            for (int k = 0; k < nd2.ChildNodes.Count; k++)
                                            {
                                                XmlNode nd3 = nd2.ChildNodes[k];
                                                if (nd3.Name == XML_CMD_KEY_ITEM)
                                                {
                                                    string name = null;
                                                    if (nd3.Attributes != null && nd3.Attributes.Count > 0)
                                                    {
                                                        for (int l = 0; l < nd3.Attributes.Count; l++)
                                                        {
                                                            XmlNode nd4 = nd3.Attributes.Item(l);
                                                            if (nd4.Name == "name")
                                                                name = nd4.Value;
                                                        }
                                                    }

                                                    if (name != null && name.Length > 0)
                                                    {
                                                        // Items first met here are appended to the global
                                                        // list and to onItemList. This template's itemList
                                                        // and outList were filled before, so the new items
                                                        // reach outList only for templates parsed later.
                                                        Item it = templates.Add2Global(name);
                                                        tpl.onItemList.Add(it);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Group elements hold the template's own grouping of items. A
                                    // group is kept even when it has no item elements.
                                    if (nd2.Name == XML_CMD_KEY_GROUP)
                                    {
                                        string name = null;
                                        if (nd2.Attributes != null && nd2.Attributes.Count > 0)
                                        {
                                            for (int k = 0; k < nd2.Attributes.Count; k++)
                                            {
                                                XmlNode nd3 = nd2.Attributes.Item(k);
                                                if (nd3.Name == "name")
                                                    name = nd3.Value;
                                            }
                                        }

                                        if (name != null && name.Length > 0)
                                        {
                                            Group grp = new Group(templates.GetName(name));
                                            if (nd2.HasChildNodes)
                                            {
                                                name = null;
                                                for (int k = 0; k < nd2.ChildNodes.Count; k++)
                                                {
                                                    XmlNode nd3 = nd2.ChildNodes[k];
                                                    if (nd3.Name == XML_CMD_KEY_ITEM)
                                                    {

                                                        if (nd3.Attributes != null && nd3.Attributes.Count > 0)
                                                        {
                                                            for (int l = 0; l < nd3.Attributes.Count; l++)
                                                            {
                                                                XmlNode nd4 = nd3.Attributes.Item(l);
                                                                if (nd4.Name == "name")
                                                                    name = nd4.Value;
                                                            }
                                                        }

                                                        if (name != null && name.Length > 0)
                                                        {
                                                            Item it = templates.Add2Global(name);                                                            
                                                            // GroupItem keeps a reference to the shared Item, so
                                                            // the group always reflects the item's current on
                                                            // flag.
                                                            grp.ItemList.Add(new GroupItem(it));
                                                        }
                                                    }
                                                }
                                            }

                                            tpl.groupList.Add(grp);
                                        }
                                    }
                                }
                            }


                            // Templates are added in document order, and activeTemplate below is
                            // an index into this list.
                            templates.templateList.Add(tpl);
                        }
                    }
                    else if (nd.Name == XML_CMD_KEY_ACTIVE_TEMPLATE)
                    {
                        if (nd.Attributes != null && nd.Attributes.Count > 0)
                        {
                            for (int j = 0; j < nd.Attributes.Count; j++)
                            {
                                XmlNode nd2 = nd.Attributes.Item(j);
                                if (nd2.Name == "name")
                                    activeTamplName = nd2.Value;
                            }
                        }
                    }
                }
                // The first template whose out name equals the activeTemplate name becomes active.
                // When none matches, or there is no activeTemplate element, the last template is
                // chosen: three templates with no match give index 2, and no templates give -1.
                templates.activeTemplate = -1;
                for (i = 0; i < templates.templateList.Count; i++)
                {
                    if (templates.templateList[i].name.GetOutName() == activeTamplName)
                    {
                        templates.activeTemplate = i;
                        break;
                    }
                }
                if (templates.activeTemplate == -1)
                    templates.activeTemplate = templates.templateList.Count - 1;
            }
            isReadMode = oldFlag;
            return ret;
        }

        /// <summary>
        /// Writes only the active template's name into the file's activeTemplate element; template
        /// contents in the file are left as they are. The file is reloaded into xmlDoc first, so
        /// the model is not used to rebuild the document.
        /// </summary>
        public void SaveActiveInXML(string file)
        {
            xmlDoc.Load(file);
            string version;
            int i;
            XmlNode data = GetData(xmlDoc, out version);
            if (data.HasChildNodes)
            {
                Template tpl = templates.GetActiveTemplate();
                string name = tpl.name.GetOutName();
                // synchItemVal rebuilds the active template's onItemList from the current on flags
                // of its outList, so the model holds the checks made in the dialog even though
                // they are not written here.
                tpl.synchItemVal();

                for (i = 0; i < data.ChildNodes.Count; i++)
                {
                    XmlNode nd = data.ChildNodes[i];
                    if (nd.Name == XML_CMD_KEY_ACTIVE_TEMPLATE)
                    {
                        if (nd.Attributes != null && nd.Attributes.Count > 0)
                        {
                            for (int j = 0; j < nd.Attributes.Count; j++)
                            {
                                XmlNode nd2 = nd.Attributes.Item(j);
                                if (nd2.Name == "name")
                                    nd2.Value = name;
                            }
                        }
                    }
                }
            }

            xmlDoc.Save(file);
        }

        /// <summary>
        /// Replaces the active template's groups with the groups read from the data file. Its
        /// options, the other templates and the global items are not touched.
        /// </summary>
        public void LoadActiveTmpl(string data)
        {
            xmlDoc.Load(data);
            string version;
            int i;
            XmlNode dataNode = GetData(xmlDoc, out version);
            if (dataNode.HasChildNodes)
            {
                for (i = 0; i < dataNode.ChildNodes.Count; i++)
                {
                    {
                        XmlNode nd = dataNode.ChildNodes[i];
                        // The active template is matched by its position among all children of the
                        // data node. The right element is read only when the file's template
                        // elements come first and in the same order as templateList.
                        if (nd.Name == XML_CMD_KEY_TEMPLATE && templates.activeTemplate == i)
                        {
                            Template tpl = templates.GetActiveTemplate();
                            // Groups are cleared only when a matching element is found; otherwise
                            // the active template keeps its groups.
                            tpl.groupList.Clear();

                            if (nd.HasChildNodes)
                            {
                                for (int k = 0; k < nd.ChildNodes.Count; k++)
                                {
                                    XmlNode nd3 = nd.ChildNodes[k];
                                    if (nd3.Name == XML_CMD_KEY_GROUP)
                                    {
                                        string name = null;
                                        if (nd3.Attributes != null && nd3.Attributes.Count > 0)
                                        {
                                            for (int k1 = 0; k1 < nd3.Attributes.Count; k1++)
                                            {
                                                XmlNode nd4 = nd3.Attributes.Item(k1);
                                                if (nd4.Name == "name")
                                                    name = nd4.Value;
                                            }
                                        }

                                        if (name != null && name.Length > 0)
                                        {
                                            Group grp = new Group(templates.GetName(name));
                                            if (nd3.HasChildNodes)
                                            {
                                                name = null;
                                                for (int k1 = 0; k1 < nd3.ChildNodes.Count; k1++)
                                                {
                                                    XmlNode nd4 = nd3.ChildNodes[k1];
                                                    if (nd4.Name == XML_CMD_KEY_ITEM)
                                                    {

                                                        if (nd4.Attributes != null && nd4.Attributes.Count > 0)
                                                        {
                                                            for (int l = 0; l < nd4.Attributes.Count; l++)
                                                            {
                                                                XmlNode nd5 = nd4.Attributes.Item(l);
                                                                if (nd5.Name == "name")
                                                                    name = nd5.Value;
                                                            }
                                                        }

                                                        if (name != null && name.Length > 0)
                                                        {
                                                            Item it = templates.Add2Global(name);
                                                            grp.ItemList.Add(new GroupItem(it));
                                                        }
                                                    }
                                                }
                                            }

                                            tpl.groupList.Add(grp);
                                        }
                                    }
                                }
                            }

                        }
                    }

                }
            }


        }

        /// <summary>
        /// Rebuilds the data node from the model and writes the whole document to the stream.
        /// </summary>
        public virtual bool Save(Stream inStream)
        {
            bool ret = List2XML();

            xmlDoc.Save(inStream);
            return ret;
        }

        /// <summary>
        /// Same as the stream overload, but writes to a file path; exceptions from XmlDocument.Save
        /// are not caught.
        /// </summary>
        public virtual bool Save(string filename)
        {
            bool ret = List2XML();

            xmlDoc.Save(filename);
            return ret;
        }

        /// <summary>
        /// Copies read-only templates from newDataCfg into dataCfg; only templates marked
        /// readOnly="true" in the source are considered. A read-only template of the same name in
        /// dataCfg is replaced by a copy. Otherwise the copy is inserted at the source's child
        /// index, or appended when that index is past the end. Other templates in dataCfg are left
        /// as they are.
        /// </summary>
        public virtual void SaveNewVersion(XmlNode newDataCfg, XmlNode dataCfg)
        {
            int i;
            XmlNode nd;

            for (i = 0; i < newDataCfg.ChildNodes.Count; i++)
            {
                nd = newDataCfg.ChildNodes[i];
                if (nd.Name == XML_CMD_KEY_TEMPLATE)
                {
                    string name = "";
                    bool isReadOnly = false;
                    int j;
                    for (j = 0; j < nd.Attributes.Count; j++)
                    {
                        XmlNode nda = nd.Attributes.Item(j);
                        if (nda.Name == "name")
                            name = nda.Value;
                        else if (nda.Name == XML_CMD_KEY_READ_ONLY_TEMPLATE)
                            isReadOnly = getBool(nda.Value);
                    }

                    if (name.Length > 0)
                    {
                        if (isReadOnly)
                        {
                            for (j = 0; j < dataCfg.ChildNodes.Count; j++)
                            {
                                XmlNode ndD = dataCfg.ChildNodes[j];
                                if (ndD.Name == XML_CMD_KEY_TEMPLATE)
                                {
                                    string nameD = "";
                                    bool isReadOnlyD = false;
                                    for (int k = 0; k < ndD.Attributes.Count; k++)
                                    {
                                        XmlNode nda = ndD.Attributes.Item(k);
                                        if (nda.Name == "name")
                                            nameD = nda.Value;
                                        else if (nda.Name == XML_CMD_KEY_READ_ONLY_TEMPLATE)
                                            isReadOnlyD = getBool(nda.Value);
                                    }

                                    // A same-named template in the data that is not read-only does
                                    // not count as a match. The loop runs on, and the copy is
                                    // later inserted alongside it.
                                    if (name == nameD)
                                    {
                                        if (isReadOnlyD)
                                            break;
                                    }
                                }
                            }
                            // j stays below the child count only when the break above was hit,
                            // which marks a read-only match to replace.
                            if (j < dataCfg.ChildNodes.Count)
                            {
                                // ImportNode deep-copies the node into the data document, because
                                // a node owned by another XmlDocument cannot be inserted directly.
                                XmlNode oldChild = dataCfg.OwnerDocument.ImportNode(nd, true);
                                dataCfg.ReplaceChild(oldChild, dataCfg.ChildNodes[j]);
                            }
                            else
                            {
                                XmlNode newChild = dataCfg.OwnerDocument.ImportNode(nd, true);
                                // Insertion keeps the source's child index. A template at index 1
                                // in the new file goes before child 1 of the data node, and one at
                                // index 5 is appended when the data node has only three children.
                                if (i < dataCfg.ChildNodes.Count && i >= 0)
                                {
                                    dataCfg.InsertBefore(newChild, dataCfg.ChildNodes[i]);
                                }
                                else
                                {
                                    dataCfg.AppendChild(newChild);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the active template's current checks into the file's matching template element
        /// and points activeTemplate at it. Other templates and all groups in the file are left as
        /// they are, and the result is true unless an exception is thrown.
        /// </summary>
        public virtual bool SaveSettings(string filename)
        {
            bool ret = true;
            int i;
            xmlDoc.Load(filename);
            string version;
            XmlNode data = GetData(xmlDoc, out version);

            if (data.HasChildNodes)
            {
                // isSetup makes sure only the first template element with the active name is
                // rewritten.
                bool isSetup = true;
                Template tpl = templates.GetActiveTemplate();
                string name = tpl.name.GetOutName();
                tpl.synchItemVal();

                for (i = 0; i < data.ChildNodes.Count; i++)
                {
                    XmlNode nd = data.ChildNodes[i];
                    if (nd.Name == XML_CMD_KEY_ACTIVE_TEMPLATE)
                    {
                        if (nd.Attributes != null && nd.Attributes.Count > 0)
                        {
                            for (int j = 0; j < nd.Attributes.Count; j++)
                            {
                                XmlNode nd2 = nd.Attributes.Item(j);
                                if (nd2.Name == "name")
                                    nd2.Value = name;
                            }
                        }
                    }

                    if (isSetup && nd.Name == XML_CMD_KEY_TEMPLATE)
                    {
                        bool isOk = false;

                        for (int j = 0; j < nd.Attributes.Count; j++)
                        {
                            XmlNode nd2 = nd.Attributes.Item(j);
                            if (nd2.Name == "name" && nd2.Value == name)
                            {
                                isOk = true;
                                break;
                            }
                        }

                        if (isOk)
                        {
                            isSetup = false;
                            if (nd.HasChildNodes)
                            {
                                for (int j = 0; j < nd.ChildNodes.Count; j++)
                                {
                                    XmlNode nd2 = nd.ChildNodes[j];
                                    if (nd2.Name == XML_CMD_KEY_ITEM_OPTIONS)
                                    {
                                        // RemoveAll clears every child and attribute of the
                                        // options element before the checked items are added
                                        // again.
                                        nd2.RemoveAll();

                                        tpl.onItemList.Clear();

                                        // onItemList is rebuilt in the same pass, in outList
                                        // order, so the file and the model list the same checked
                                        // items.
                                        for (int l = 0; l < tpl.outList.Count; l++)
                                        {
                                            Item it = tpl.outList[l];
                                            if (it.on == true)
                                            {
                                                tpl.onItemList.Add(it);

                                                XmlElement nd3 = xmlDoc.CreateElement(XML_CMD_KEY_ITEM);
                                                nd3.SetAttribute("name", it.name.GetOutName());
                                                nd2.AppendChild(nd3);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
            }
            xmlDoc.Save(filename);
            return ret;
        }

        /// <summary>
        /// TextWriter overload of Save; it rebuilds the data node and writes the document to the
        /// writer.
        /// </summary>
        public virtual bool Save(TextWriter writer)
        {
            bool ret = List2XML();

            xmlDoc.Save(writer);
            return ret;
        }

        #endregion

        #region Internals

        /// <summary>
        /// Empties the existing data node and refills it from the model. When the document has no
        /// ROXML/data node, a fresh document with a header is created instead. The result is that
        /// of SaveData, which always returns true.
        /// </summary>
        protected bool List2XML()
        {
            bool ret = true;

            XmlNode cfgData;
            string cfgVer;

            cfgData = GetData(xmlDoc, out cfgVer);
            // RemoveAll drops the data node's children and its attributes, and SaveData then
            // appends the template elements again.
            if (cfgData != null)
                cfgData.RemoveAll();
            else
            {
                // The old document is discarded, so anything it held outside a data node is lost.
                xmlDoc = new XmlDocument();
                cfgData = addHeader();
            }

            if (cfgData != null)
                ret = SaveData(cfgData);

            return ret;
        }

        /// <summary>
        /// Builds the ROXML skeleton in xmlDoc: a declaration, then a root holding a header with
        /// contents and product descriptors and an empty data node, which is returned for SaveData
        /// to fill. The contents version comes from XML_CMD_KEY_VERSION_CONTENT, so a document
        /// saved after a version upgrade carries the configuration's version.
        /// </summary>
        protected XmlNode addHeader()
        {
            // Empty encoding and standalone arguments leave those attributes out of the
            // declaration.
            XmlDeclaration decl = xmlDoc.CreateXmlDeclaration("1.0", "", "");
            XmlElement rootNode = xmlDoc.CreateElement(XML_CMD_KEY_ROXML, null);
            rootNode.SetAttribute("version", XML_CMD_KEY_VERSION_ROXML);

            XmlNode headerNode = xmlDoc.CreateNode(XmlNodeType.Element, XML_CMD_KEY_HEADER, null);
            // Create contents child node.
            XmlElement contents = xmlDoc.CreateElement(XML_CMD_KEY_CONTENTS);
            contents.SetAttribute(XML_CMD_KEY_TYPE, XML_CMD_KEY_CONFIGURATION);
            contents.SetAttribute(XML_CMD_KEY_VERSION_PRODUCT, XML_CMD_KEY_VERSION_CONTENT);
            // Create product child node.
            XmlElement product = xmlDoc.CreateElement(XML_CMD_KEY_PRODUCT);
            product.SetAttribute(XML_CMD_KEY_TYPE, XML_CMD_KEY_COMPONENT);
            product.SetAttribute(XML_CMD_KEY_CATEGORY, XML_CMD_KEY_DIALOG);
            product.SetAttribute(XML_CMD_KEY_TECHNOLOGY, XML_CMD_KEY_NET);
            product.SetAttribute("name", XML_CMD_KEY_CNAME);
            product.SetAttribute(XML_CMD_KEY_VERSION_PRODUCT, XML_CMD_KEY_VERSION_PRODUCT);
            // Add contents and product nodes to header node.
            headerNode.AppendChild(contents);
            headerNode.AppendChild(product);
            // Create data node.
            XmlNode dataNode = xmlDoc.CreateNode(XmlNodeType.Element, XML_CMD_KEY_DATA, null);
            // Add children in root node.
            rootNode.InsertAfter(headerNode, null);
            rootNode.InsertAfter(dataNode, headerNode);
            // Creat XML file tree
            xmlDoc.InsertAfter(decl, null);
            // InsertAfter with a null reference puts a node first, so the declaration comes before
            // the root.
            xmlDoc.InsertAfter(rootNode, decl);

            return dataNode;
        }

        /// <summary>
        /// Finds the data node under the first top-level ROXML element and returns null when there
        /// is none. version starts at "1.0" and is overwritten by the version attribute of a
        /// contents element in a header that comes before the data node. A header placed after data
        /// is never reached, because the loop stops at data.
        /// </summary>
        protected XmlNode GetData(XmlDocument xml, out string version)
        {
            XmlNode data = null;
            version = XML_CMD_KEY_VERSION_XML;
            if (xml.HasChildNodes)
            {
                for (int i = 0; i < xml.ChildNodes.Count; i++)
                {
                    if (xml.ChildNodes[i].Name == XML_CMD_KEY_ROXML)
                    {
                        XmlNode nodeRoxml = xml.ChildNodes[i];

                        for (int j = 0; j < nodeRoxml.ChildNodes.Count; j++)
                        {
                            if (nodeRoxml.ChildNodes[j].Name == XML_CMD_KEY_DATA)
                            {
                                data = nodeRoxml.ChildNodes[j];
                                break;
                            }
                            else if (nodeRoxml.ChildNodes[j].Name == XML_CMD_KEY_HEADER)
                            {
                                XmlNode header = nodeRoxml.ChildNodes[j];
                                for (int k = 0; k < header.ChildNodes.Count; k++)
                                {
                                    if (header.ChildNodes[k].Name == XML_CMD_KEY_CONTENTS)
                                    {
                                        XmlAttributeCollection attributes = header.ChildNodes[k].Attributes;
                                        for (int l = 0; l < attributes.Count; l++)
                                        {
                                            if (attributes[l].Name == XML_CMD_KEY_VERSION_PRODUCT)
                                            {
                                                version = attributes[l].Value;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        // Only the first ROXML element is searched, even if it has no data node.
                        break;
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Walks the document like GetData, but writes version into the contents element's version
        /// attribute instead of reading it. A header after the data node is not updated. Returns
        /// the data node, or null.
        /// </summary>
        protected XmlNode SaveContentVersionData(XmlDocument xml, string version)
        {
            XmlNode data = null;
            if (xml.HasChildNodes)
            {
                for (int i = 0; i < xml.ChildNodes.Count; i++)
                {
                    if (xml.ChildNodes[i].Name == XML_CMD_KEY_ROXML)
                    {
                        XmlNode nodeRoxml = xml.ChildNodes[i];

                        for (int j = 0; j < nodeRoxml.ChildNodes.Count; j++)
                        {
                            if (nodeRoxml.ChildNodes[j].Name == XML_CMD_KEY_DATA)
                            {
                                data = nodeRoxml.ChildNodes[j];
                                break;
                            }
                            else if (nodeRoxml.ChildNodes[j].Name == XML_CMD_KEY_HEADER)
                            {
                                XmlNode header = nodeRoxml.ChildNodes[j];
                                for (int k = 0; k < header.ChildNodes.Count; k++)
                                {
                                    if (header.ChildNodes[k].Name == XML_CMD_KEY_CONTENTS)
                                    {
                                        XmlAttributeCollection attributes = header.ChildNodes[k].Attributes;
                                        for (int l = 0; l < attributes.Count; l++)
                                        {
                                            if (attributes[l].Name == XML_CMD_KEY_VERSION_PRODUCT)
                                            {
                                                attributes[l].Value = version;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        break;
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Appends one template element per template, then the activeTemplate element. Each
        /// template gets an options element with its checked items and one group element per group
        /// with all of that group's items, checked or not.
        /// </summary>
        protected bool SaveData(XmlNode data)
        {
            bool ret = true;
     
            int i, j;
            for (i = 0; i < templates.templateList.Count; i++)
            {
                Template tpl = templates.templateList[i];
                XmlElement el = xmlDoc.CreateElement(XML_CMD_KEY_TEMPLATE);
                el.SetAttribute("name", tpl.name.GetOutName());
                // readOnly is written only when true; a missing attribute reads back as false
                // through getBool's default.
                if (tpl.isReadOnly)
                    el.SetAttribute(XML_CMD_KEY_READ_ONLY_TEMPLATE, getBoolString(tpl.isReadOnly));
                data.AppendChild(el);

                XmlElement nodeOptions = xmlDoc.CreateElement(XML_CMD_KEY_ITEM_OPTIONS);
                el.AppendChild(nodeOptions);

                if (tpl.itemList != null)
                {
                   
                    // For the active template, onItemList is first rebuilt from the on flags of
                    // outList, so checks made in the dialog are saved.
                    if (templates.activeTemplate == i)
                    {
                        tpl.onItemList.Clear();
                        for (j = 0; j < tpl.outList.Count; j++)
                        {
                            Item it = tpl.outList[j];
                            if (it.on == true)
                            {
                                tpl.onItemList.Add(it);

                                XmlElement nodeOption = xmlDoc.CreateElement(XML_CMD_KEY_ITEM);
                                nodeOption.SetAttribute("name", it.name.GetOutName());
                                nodeOptions.AppendChild(nodeOption);
                            }
                        }
                    }
                    else
                    {
                        // Other templates write their stored onItemList, filtered by each item's
                        // current on flag. Item objects are shared between templates, so an item
                        // checked in this template but unchecked in the active one is not written.
                        for (j = 0; j < tpl.onItemList.Count; j++)
                        {
                            Item it = tpl.onItemList[j];
                            if (it.on == true)
                            {
                                XmlElement nodeOption = xmlDoc.CreateElement(XML_CMD_KEY_ITEM);
                                nodeOption.SetAttribute("name", it.name.GetOutName());
                                nodeOptions.AppendChild(nodeOption);
                            }
                        }

                     
                    }

                }

                if (tpl.groupList != null)
                {
                    for (j = 0; j < tpl.groupList.Count; j++)
                    {
                        Group grp = tpl.groupList[j];
                        XmlElement nodeGroup = xmlDoc.CreateElement(XML_CMD_KEY_GROUP);
                        nodeGroup.SetAttribute("name", grp.name.GetOutName());
                        el.AppendChild(nodeGroup);
                        if (grp.ItemList != null)
                        {
                            for (int k = 0; k < grp.ItemList.Count; k++)
                            {
                                GroupItem grpItem = grp.ItemList[k];
                                XmlElement nodeItem = xmlDoc.CreateElement(XML_CMD_KEY_ITEM);
                                nodeItem.SetAttribute("name", grpItem.name.GetOutName());
                                nodeGroup.AppendChild(nodeItem);
                            }
                        }

                    }
                }

            }
            // activeTemplate is written only when an index is set. It records the name, not the
            // index, and LoadData maps the name back to an index.
            if (templates.activeTemplate >= 0)
            {
                XmlElement el = xmlDoc.CreateElement(XML_CMD_KEY_ACTIVE_TEMPLATE);
                el.SetAttribute("name", templates.GetActiveTemplate().name.GetOutName());
                data.AppendChild(el);
            }
            return ret;
        }

        /*
         *  @brief Concert nasty strings that mean an bool value into bool
         *  @param value The string that contains the bool
         *  @return bool contained in the string, TRUE value or FALSE value
         */
        protected Boolean getBool(string value)
        {
            Boolean ret = false; /*FALSE value*/

            // The comparison is exact and case-sensitive, so only "true" yields true; null or any
            // other text yields false.
            if (value == XML_CMD_KEY_TRUE)
            {
                ret = true;	/*TRUE value*/
            }
            return ret;
        }

        /// <summary>
        /// Inverse of getBool; it writes the exact strings that getBool reads back.
        /// </summary>
        protected string getBoolString(Boolean val)
        {
            string ret = XML_CMD_KEY_FALSE; /*FALSE value*/

            if (val == true)
            {
                ret = XML_CMD_KEY_TRUE;	/*TRUE value*/
            }
            return ret;
        }

        private const string XML_CMD_KEY_VERSION_NAME = "version";
        private const string XML_CMD_KEY_VERSION_ROXML = "1.0";
        private const string XML_CMD_KEY_VERSION_XML = "1.0";
        /// <summary>
        /// Instance field rather than constant. XML2List sets it to the data document's version and
        /// may raise it to the configuration's, Load(string, string) compares against it, and
        /// addHeader writes it into new headers.
        /// </summary>
        string XML_CMD_KEY_VERSION_CONTENT = XML_CMD_KEY_VERSION_XML;
        private const string XML_CMD_KEY_VERSION_PRODUCT = "version";
        private const string XML_CMD_KEY_ROXML = "ROXML";
        private const string XML_CMD_KEY_CONTENTS = "contents";
        private const string XML_CMD_KEY_DATA = "data";

        //Configuration part
        private const string XML_CMD_KEY_ITEM_GROUPS = "itemGroups";
        private const string XML_CMD_KEY_ITEM_GROUP = "itemGroup";
        private const string XML_CMD_KEY_TYPE = "type";
        private const string XML_CMD_KEY_ITEM_DEFAULT = "default";


        private const string XML_CMD_KEY_COMPONENT = "component";
        private const string XML_CMD_KEY_CATEGORY = "category";
        private const string XML_CMD_KEY_DIALOG = "dialog";
        private const string XML_CMD_KEY_TECHNOLOGY = "technology";
        private const string XML_CMD_KEY_NET = ".NET";
        private const string XML_CMD_KEY_NAME = "name";
        private const string XML_CMD_KEY_IMAGE = "image";

        private const string XML_CMD_KEY_TNAME = "name";
        private const string XML_CMD_KEY_GNAME = "name";
        private const string XML_CMD_KEY_INAME = "name";
        private const string XML_CMD_KEY_CNAME = "RobotCheckedDialog";


        private const string XML_CMD_KEY_CONFIGURATION = "configuration";

        private const string XML_CMD_KEY_PRODUCT = "product";
        private const string XML_CMD_KEY_HEADER = "header";
        private const string XML_CMD_KEY_TEMPLATE = "template";
        private const string XML_CMD_KEY_ACTIVE_TEMPLATE = "activeTemplate";
        private const string XML_CMD_KEY_READ_ONLY_TEMPLATE = "readOnly";
        private const string XML_CMD_KEY_ATNAME = "name";
        private const string XML_CMD_KEY_GROUP = "group";
        private const string XML_CMD_KEY_ITEM = "item";
        private const string XML_CMD_KEY_ITEM_ON = "on";
        private const string XML_CMD_KEY_ITEM_OPTIONS = "options";
        private const string XML_CMD_KEY_TRUE = "true";
        private const string XML_CMD_KEY_FALSE = "false";
        #endregion

        #region Classes

        /// <summary>
        /// A name with two spellings: the out name, used in the XML and for every lookup, and an
        /// optional user name. Each getter falls back to the other value when its own is null.
        /// </summary>
        [ComVisible(false)]
        public class Name
        {
            #region Interface
            protected string _name;
            protected string _UserName;
            public Name()
            {
            }

            /// <summary>
            /// A null argument leaves _name null, so GetOutName then returns the user name, which
            /// is also null.
            /// </summary>
            public Name(string str)
            {
                if (str != null)
                    _name = str;
            }

            /// <summary>
            /// Copies both strings into a new instance, so the copy is not the interned object kept
            /// by Templates.
            /// </summary>
            public Name(Name sou)
            {
                if (sou._name != null)
                    _name = sou._name;
                if (sou._UserName != null)
                    _UserName = sou._UserName;
            }

            public string GetUserName()
            {
                // For names interned by GetName the user name is null unless _SetUserName was
                // called, so the out name is returned.
                if (_UserName == null)
                    return _name;
                return _UserName;
            }
            public string GetOutName()
            {
                if (_name == null)
                    return _UserName;
                return _name;
            }
            #endregion

            #region internals
            /// <summary>
            /// The setters change a shared object, so every template, group and item holding this
            /// Name sees the new value.
            /// </summary>
            public void _SetUserName(string name)
            { _UserName = name; }
            public void _SetName(string name)
            { _name = name; }


            #endregion


        }

        /// <summary>
        /// One checkable option, identified by its Name. on is the check state, and isCfgGroup and
        /// isCfgItem record how LoadCfg registered the item.
        /// </summary>
        [ComVisible(false)]
        public class Item
        {
            public Item()
            {
                name = new Name();
            }

            public Item(Name name)
            {
                this.name = name;
            }

            /// <summary>
            /// The copy constructor copies the name and the check state only; the configuration
            /// flags and the image are not copied.
            /// </summary>
            public Item(Item sou)
            {
                this.name = new Name(sou.name);
                this.on = sou.on;
            }

            #region members
            public Name name;
            bool _on = false;
            #endregion
            #region interface

            public bool on
            {
                get
                {
                    return _on;
                }
                set
                {
                    _on = value;
                }
            }
            public bool isCfgGroup = false;
            public bool isCfgItem = false;
            public string strBmp;
            #endregion

        };

        /// <summary>
        /// Reference to an Item as a member of a template group, with no state of its own.
        /// </summary>
        [ComVisible(false)]
        public class GroupItem
        {
            public GroupItem()
            { }

            public GroupItem(GroupItem sou)
            {
                this.itm = sou.itm;
            }

            public GroupItem(Item it)
            {
                itm = it;
            }

            #region members
            public Item itm;
            #endregion
            #region interface
            /// <summary>
            /// Returns null when no item is attached, as after the parameterless constructor.
            /// </summary>
            public Name name { get { if (itm == null) return null; return itm.name; } }
            #endregion
        }

        /// <summary>
        /// Named list of items inside a template.
        /// </summary>
        [ComVisible(false)]
        public class Group
        {
            public Group()
            {
                name = new Name();
                ItemList = new List<GroupItem>();
            }

            public Group(Name name)
            {
                this.name = name;
                ItemList = new List<GroupItem>();
            }

            /// <summary>
            /// The copy gets its own Name and list but shares the GroupItem objects with the
            /// source.
            /// </summary>
            public Group(Group sou)
            {
                this.name = new Name(sou.name);
                ItemList = new List<GroupItem>();
                ItemList.AddRange(sou.ItemList);
            }

            #region interface
            /// <summary>
            /// Adds the item unless one with the same out name is already present; returns true
            /// only when the item was added.
            /// </summary>
            public bool Add(Item item)
            {
                bool ret = false;

                string str = item.name.GetOutName();
                int i;
                for (i = 0; i < ItemList.Count; i++)
                {
                    if (ItemList[i].name.GetOutName() == str)
                        break;
                }
                if (i == ItemList.Count)        /*not found*/
                {
                    ItemList.Add(new GroupItem(item));
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// Index of the first item whose out name matches, or -1 when none does.
            /// </summary>
            public int GetItemPos(Name name)
            {
                int ret = -1;
                int i;
                for (i = 0; i < ItemList.Count; i++)
                {
                    if (ItemList[i].name.GetOutName() == name.GetOutName())
                    {
                        ret = i;
                        break;
                    }
                }
                return ret;
            }

            #endregion
            #region members
            public Name name;
            public List<GroupItem> ItemList;
            #endregion

        };

        /// <summary>
        /// One named set of options. itemList holds every item the template knows, outList the
        /// checkable ones, onItemList the checked ones and groupList its groups. The Item objects
        /// in these lists are shared with the global list and with other templates.
        /// </summary>
        [ComVisible(false)]
        public class Template
        {
            public Template()
            {
                isReadOnly = false;
                itemList = new List<Item>();
                groupList = new List<Group>();
            }
            public Template(Name name)
            {
                this.name = name;
                isReadOnly = false;
                itemList = new List<Item>();
                groupList = new List<Group>();
            }

            /// <summary>
            /// List contents are copied by reference, so items are shared with the source. Groups
            /// become new Group objects whose GroupItems are still shared.
            /// </summary>
            public Template(Template sou)
            {
                this.name = new Name(sou.name);
                this.itemList = new List<Item>();
                this.itemList.AddRange(sou.itemList);
                this.noSortItemList.AddRange(sou.noSortItemList);
                this.groupList = new List<Group>();
                for (int i = 0; i < sou.groupList.Count; i++)
                {
                    Group grp = new Group(sou.groupList[i]);
                    this.groupList.Add(grp);
                }
                this.outList.AddRange(sou.outList);
                this.onItemList.AddRange(sou.onItemList);
                this.isReadOnly = sou.isReadOnly;
            }

            #region interface

            /// <summary>
            /// Pushes this template's checked set into the shared items: every outList item is
            /// turned off first, then each onItemList item on. The order matters, because items
            /// appear in both lists.
            /// </summary>
            public void refreshItemVal()
            {
                int i;
                for (i = 0; i < outList.Count; i++)
                {
                    outList[i].on = false;
                }


                for (i = 0; i < onItemList.Count; i++)
                {
                    onItemList[i].on = true;
                }

            }

            /// <summary>
            /// Inverse of refreshItemVal: rebuilds onItemList from the on flags of outList, in
            /// outList order.
            /// </summary>
            public void synchItemVal()
            {
                int i;
                onItemList.Clear();
                for (i = 0; i < outList.Count; i++)
                {
                    if (outList[i].on)
                        onItemList.Add(outList[i]);

                }
            }

            /// <summary>
            /// Lookups compare out names, so different Name objects with the same out name match.
            /// </summary>
            public int GetItemPos(Name name)
            {
                int ret = -1;
                int i;
                for (i = 0; i < itemList.Count; i++)
                {
                    if (itemList[i].name.GetOutName() == name.GetOutName())
                    {
                        ret = i;
                        break;
                    }
                }
                return ret;
            }

            public int GetGrouPos(Name name)
            {
                int ret = -1;
                int i;
                for (i = 0; i < groupList.Count; i++)
                {
                    if (groupList[i].name.GetOutName() == name.GetOutName())
                    {
                        ret = i;
                        break;
                    }
                }
                return ret;
            }
            /*check for new items&groups in global in template*/
            public void UpdateItems(List<Item> globalItemList)
            {
                // Adds each global item whose out name the template lacks, with configuration
                // groups going into itemList only. For example, globals [A, G (group), B] on a
                // template already holding A add G to itemList and B to both itemList and outList.
                int sizeI = globalItemList.Count;
                for (int i = 0; i < sizeI; i++)
                {
                    if (this.GetItemPos(globalItemList[i].name) < 0) /*item is not found */
                    {
                        this.itemList.Add(globalItemList[i]);
                        if (!globalItemList[i].isCfgGroup)
                            this.outList.Add(globalItemList[i]);
                    }

                }
            }

            /// <summary>
            /// True if any group in the list holds an item with this out name. The break only
            /// leaves the inner loop, which does not change the result.
            /// </summary>
            public static bool ExistOption(List<Group> groupList, Name name)
            {
                bool retVal = false;
                for (int j = 0; j < groupList.Count; j++)
                {
                    for (int r = 0; r < groupList[j].ItemList.Count; r++)
                    {
                        if (groupList[j].ItemList[r].name.GetOutName() == name.GetOutName())
                        {
                            retVal = true;
                            break;
                        }
                    }
                }

                return retVal;
            }
            /// <summary>
            /// Same check limited to the group at index j, which must lie within groupList.
            /// </summary>
            public static bool ExistOption(List<Group> groupList, Name name, int j)
            {
                bool retVal = false;
                for (int r = 0; r < groupList[j].ItemList.Count; r++)
                {
                    if (groupList[j].ItemList[r].name.GetOutName() == name.GetOutName())
                    {
                        retVal = true;
                        break;
                    }
                }

                return retVal;
            }
            #endregion

            #region Members
            public Name name;
            public List<Item> itemList;
            public List<Group> groupList;
            public Boolean isReadOnly;

            /// <summary>
            /// Within this class the list is only copied from one template to another, in the copy
            /// constructor.
            /// </summary>
            public List<Item> noSortItemList = new List<Item>();

            public List<Item> outList = new List<Item>();
            public List<Item> onItemList = new List<Item>();
            #endregion
        }

        /// <summary>
        /// Root of the model: the templates and active index, the global items and configuration
        /// groups, and a dictionary that interns Name objects by out name.
        /// </summary>
        [ComVisible(false)]
        public class Templates
        {

            #region members
            /// <summary>
            /// Index into templateList; -1 means no template is active.
            /// </summary>
            public int activeTemplate;
            public bool IsSomeBmp;

            /// <summary>
            /// Exposes the dictionary list itself, not a copy.
            /// </summary>
            public List<Name> nameDictionary
            {
                get
                {
                    return nameDic;
                }
            }

            public List<Template> templateList = new List<Template>();
            public List<Item> globalItemList = new List<Item>();
            public List<CfgGroup> globalCfgGroupList = new List<CfgGroup>();
            internal List<Name> nameDic = new List<Name>();

            #endregion
            #region Interface
            public Templates()
            { }

            /// <summary>
            /// Returns the existing item with this out name, or creates, registers and returns a
            /// new one, so each name maps to one Item in the global list.
            /// </summary>
            public Item Add2Global(string outName)
            {
                for (int i = 0; i < globalItemList.Count; i++)
                {
                    if (globalItemList[i].name.GetOutName() == outName)
                        return globalItemList[i];
                }

                Item ret = new Item(GetName(outName));

                this.globalItemList.Add(ret);

                return ret;
            }

            /// <summary>
            /// Finds the configuration group whose out name equals the item's; returns null when
            /// the item heads no configuration group with members.
            /// </summary>
            public CfgGroup GetCfgGroup(Item itm)
            {

                for (int i = 0; i < globalCfgGroupList.Count; i++)
                {
                    if (globalCfgGroupList[i].name.GetOutName() == itm.name.GetOutName())
                        return globalCfgGroupList[i];
                }

                return null;
            }
            /// <summary>
            /// Clears the templates only; the global items, configuration groups and name
            /// dictionary survive.
            /// </summary>
            public void Clear()
            {
                this.activeTemplate = -1;
                templateList.Clear();
            }

            /// <summary>
            /// Also clears the global items and configuration groups; the name dictionary and
            /// IsSomeBmp survive.
            /// </summary>
            public void ClearAll()
            {
                this.activeTemplate = -1;
                this.templateList.Clear();
                this.globalItemList.Clear();
                this.globalCfgGroupList.Clear();
            }

            /// <summary>
            /// Returns null when the index is -1 or past the end of the list.
            /// </summary>
            public Template GetActiveTemplate()
            {
                Template ret = null;
                if (activeTemplate >= 0 && activeTemplate < templateList.Count)
                    ret = templateList[activeTemplate];

                return ret;
            }

            /// <summary>
            /// Matches by user name, which falls back to the out name, unlike the other lookups.
            /// </summary>
            public Template GetTemplate(string name)
            {
                for (int i = 0; i < templateList.Count; i++)
                {
                    if (templateList[i].name.GetUserName() == name)
                        return templateList[i];
                }
                return null;
            }

            /// <summary>
            /// Interns names: the first Name created for a given out name is stored and returned to
            /// every later request for that string.
            /// </summary>
            public Name GetName(string strnam)
            {
                for (int i = 0; i < nameDic.Count; i++)
                {
                    if (nameDic[i].GetOutName() == strnam)
                        return nameDic[i];
                }

                Name ret = new Name(strnam);
                nameDic.Add(ret);

                return ret;
            }

            #endregion
        }

        /// <summary>
        /// Member of a configuration group, pairing the shared Item with its configured default.
        /// </summary>
        [ComVisible(false)]
        public class CfgGroupItem
        {
            public CfgGroupItem(Item sou)
            {
                itm = sou;
            }


            public Name name { get { return itm.name; } }

            public Item itm;
            /// <summary>
            /// Stays true unless LoadCfg read a default attribute other than "true".
            /// </summary>
            public Boolean defaultValue = true;
        }

        /// <summary>
        /// Configuration-level group; its name is that of the Item flagged isCfgGroup.
        /// </summary>
        [ComVisible(false)]
        public class CfgGroup
        {
            public CfgGroup(Item itm)
            {
                this.itm = itm;
            }

            public Name name { get { return itm.name; } }
            public Item itm;
            public List<CfgGroupItem> grItem = new List<CfgGroupItem>();
            public List<CfgGroupItem> grNoSortItem = new List<CfgGroupItem>();
            public Boolean expand;

            /// <summary>
            /// Index of the member whose out name matches, or -1 when none does.
            /// </summary>
            public int GetCfgItemPos(Name name)
            {
                int ret = -1;
                for (int i = 0; i < grItem.Count; i++)
                {
                    if (grItem[i].itm.name.GetOutName() == name.GetOutName())
                    {
                        ret = i;
                        break;
                    }
                }
                return ret;
            }

        };
        #endregion
    }

}
