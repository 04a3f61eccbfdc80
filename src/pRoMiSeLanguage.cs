/*
 * Reads texts from an XML file by XPath, matching Text elements on their Page, Id, Type and Lang
 * attributes, and returns each match's value in a Language_Data.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace pRoMiSeLanguage
{
    public class Language_Data
    {
        public string Lang;
    }

    public class pRoMiSeLanguage
    {
        // The texts at path that fit each argument, in file order; -1 fits any.
        public static List<Language_Data> ListLangInfo(Int32 pageId, Int32 textId, Int32 typeId, Int32 langId, string path)
        {
            List<Language_Data> texts = new List<Language_Data>();
            foreach (XPathNavigator text in new XPathDocument(path).CreateNavigator().Select("//Text" + fit("Page", pageId) + fit("Id", textId) + fit("Type", typeId) + fit("Lang", langId)))
            {
                texts.Add(new Language_Data { Lang = text.Value });
            }
            return texts;
        }

        static string fit(string name, Int32 value)
        {
            // Builds a predicate such as [-1 = -1 or @Page = -1], which is always true, or [7 = -1
            // or @Page = 7].
            return "[" + value + " = -1 or @" + name + " = " + value + "]";
        }
    }
}
