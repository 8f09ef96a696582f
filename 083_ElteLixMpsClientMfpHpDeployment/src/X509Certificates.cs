using System;
using System.Xml.Serialization;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class X509Certificates : IEvritroSerializer
{
    private string[] certificateField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Certificate")]
    public string[] Certificate
    {
        get
        {
            return certificateField;
        }
        set
        {
            certificateField = value;
        }
    }
}
