/*
 * Static helpers for UI text and language tables. One helper turns each '|' in a string into a
 * line break, and the tooltip helper uses it before setting a control's tooltip. The XML pair
 * reads and writes a Hashtable of id-to-text entries. The writer stores each entry as an item
 * element holding an id element followed by the text, which is the shape the reader expects. XML
 * errors are only written to the console.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.IO;

namespace TalnoVan
{
    public class Utils
    {
        public Utils()
        {
        }

        /// <summary>
        /// Appends the piece before each '|' plus Environment.NewLine, then whatever follows the
        /// last '|'. So "Port|Baud" becomes "Port", a newline, "Baud", and a trailing '|' leaves a
        /// trailing newline. Text with no '|' is returned unchanged, and a null text throws at
        /// IndexOf.
        /// </summary>
        public static string formatMultiLineText(string text)
        {
            // formats the text by adding Environment.NewLine to '|'.
            string fText = "";

            int index = text.IndexOf('|');
            while (index != -1)
            {
                fText += text.Substring(0, index);
                text = text.Remove(0, index + 1);
                fText += Environment.NewLine;
                index = text.IndexOf('|');
            }
            fText += text;

            return fText;
        }

        public static void setToolTipText(ToolTip tip, Control ctrl, string tipText)
        {
            // rather then create a new method AddNewLine(char delimiter), just adding
            // a new static function in Utils
            string fText = formatMultiLineText(tipText);
            tip.SetToolTip(ctrl, fText);
        }

        /// <summary>
        /// On an XmlException the message goes to the console and every item stored before the
        /// error is still returned. Other exceptions, such as an I/O error opening the file or
        /// Hashtable.Add rejecting a repeated id, reach the caller.
        /// </summary>
        public static Hashtable loadLanguageFile(string filePath)
        {
            Hashtable ht = new Hashtable();

            // These flags record whether the reader is inside an item element and inside its id
            // element, and the Text case uses them to decide where text goes.
            bool isItemElem = false;
            bool isIDElem = false;

            string itemID = "";
            string itemStr = "";

            // create reader & open file
            XmlTextReader textReader = null;
            try
            {
                textReader = new XmlTextReader(filePath);

                // read until end of file
                while (textReader.Read())
                {
                    // Handle each of the node types in a different way
                    switch (textReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (textReader.Name == "item")
                            {
                                isItemElem = true;
                            }
                            else if (textReader.Name == "id")
                            {
                                isIDElem = true;
                            }
                            break;

                        case XmlNodeType.Text:
                            if (isItemElem)
                            {
                                if (isIDElem)
                                {
                                    // Text inside id becomes the key of the current item.
                                    itemID = textReader.Value;
                                }
                                else
                                {
                                    // Any other text seen while inside an item becomes the value,
                                    // trimmed. If an item has several such text nodes, the last
                                    // one wins.
                                    itemStr = textReader.Value.Trim();

                                    // if \n is entered in a message box insert Environment.NewLine string
                                    string[] lines = itemStr.Split(new char[] { '\r', '\n' });

                                    // A multi-line value is rebuilt from its non-empty trimmed
                                    // lines, each followed by Environment.NewLine. So "a\r\n  b"
                                    // becomes "a", newline, "b", newline, and the empty piece
                                    // between '\r' and '\n' is dropped.
                                    if (lines.Length > 1)
                                    {
                                        itemStr = "";
                                        foreach (string line in lines)
                                        {
                                            string newLine;
                                            newLine = line.Trim();
                                            if (newLine.Length > 0)
                                                itemStr += newLine + Environment.NewLine;
                                        }
                                    }
                                }
                            }
                            break;

                        case XmlNodeType.EndElement:
                            // Leaving id makes later text in the item count as the value.
                            if (textReader.Name == "id")
                            {
                                isIDElem = false;
                            }
                            else if (textReader.Name == "item")
                            {
                                // The entry is added only when the item closes. The key and value
                                // are then reset so that the next item does not inherit them.
                                ht.Add(itemID, itemStr);

                                itemID = "";
                                itemStr = "";
                            }

                            break;

                        case XmlNodeType.Attribute:
                            break;
                    }
                }

                textReader.Close();
            }
            catch (XmlException ex)
            {
                Console.WriteLine("###error: " + ex.Message);
            }
            finally
            {
                // Also on a repeated id, whose exception goes on to the caller.
                if (textReader != null)
                    textReader.Close();
            }

            return ht;
        }

        /// <summary>
        /// Writes an indented standalone document whose root holds one item per entry. The value is
        /// written as text framed by newlines, which the loader trims away again. Entries come out
        /// in Hashtable enumeration order, not insertion order. Only an XmlException is caught, so
        /// an I/O error from opening the file reaches the caller.
        /// </summary>
        public static void storeLanguageFile(Hashtable ht, string filePath)
        {
            // create writer to open and write to file
            StreamWriter sw;

            try
            {
                sw = new StreamWriter(filePath);
                XmlTextWriter textWriter = new XmlTextWriter(sw);

                // opening tag
                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument(true);
                textWriter.WriteStartElement("MITEVEXLanguageFile");

                foreach (DictionaryEntry entry in ht)
                {
                    // Convert.ToString turns a null value into an empty string, so such an entry
                    // is still written.
                    string key = Convert.ToString(entry.Key);
                    string value = Convert.ToString(entry.Value);

                    textWriter.WriteStartElement("item");
                    textWriter.WriteElementString("id", key);
                    // The newlines put the value on its own lines after the id element. A
                    // single-line value reloads unchanged, while a multi-line value reloads with
                    // one added trailing newline.
                    textWriter.WriteString(Environment.NewLine);
                    textWriter.WriteString(value);
                    textWriter.WriteString(Environment.NewLine);
                    textWriter.WriteEndElement();
                }

                // closing tag
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Close();
                sw.Close();
            }
            catch (XmlException ex)
            {
                Console.WriteLine("###error: " + ex.Message);
            }
        }
    }
}
