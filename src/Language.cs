using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace PQA
{
    /// <summary>
    /// The language file En.xml beside the program: for each form, the texts of its named
    /// controls. When the file is missing, the forms record their texts into it
    /// (CreateFormInfo); when it exists, they take their texts from it (RefreshLanguage).
    /// </summary>
    public static class Language
    {
        private static readonly string strXmlFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "En.xml");

        public static bool bExistEnXml = File.Exists(strXmlFile);

        /// <summary>Records the texts of the form and its named controls under the form's name.</summary>
        public static void CreateFormInfo(Form form)
        {
            XDocument doc = File.Exists(strXmlFile) ? XDocument.Load(strXmlFile) : new XDocument(new XElement("Forms"));
            doc.Root.Elements("Form").Where(e => (string)e.Attribute("Name") == form.Name).Remove();
            XElement formElement = new XElement("Form", new XAttribute("Name", form.Name), new XAttribute("Text", form.Text ?? ""));
            foreach (Control control in AllControls(form).Where(c => !string.IsNullOrEmpty(c.Name) && !string.IsNullOrEmpty(c.Text)))
            {
                formElement.Add(new XElement("Control", new XAttribute("Name", control.Name), new XAttribute("Text", control.Text)));
            }
            doc.Root.Add(formElement);
            doc.Save(strXmlFile);
        }

        /// <summary>Gives the form and its controls the texts the file holds for them.</summary>
        public static void RefreshLanguage(Form form)
        {
            XElement formElement = XDocument.Load(strXmlFile).Root.Elements("Form").FirstOrDefault(e => (string)e.Attribute("Name") == form.Name);
            if (formElement == null)
            {
                return;
            }
            form.Text = (string)formElement.Attribute("Text");
            foreach (XElement element in formElement.Elements("Control"))
            {
                foreach (Control control in form.Controls.Find((string)element.Attribute("Name"), true))
                {
                    control.Text = (string)element.Attribute("Text");
                }
            }
        }

        /// <summary>The two-letter code of the system's display language, such as "en" or "zh".</summary>
        public static string ReadDefaultLanguage()
        {
            return System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                {
                    yield return child;
                }
            }
        }
    }
}
