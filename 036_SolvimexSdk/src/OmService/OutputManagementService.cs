using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Solvimex.Sdk.OmService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        LocalQuota,
        
        NetworkQuota,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        EncodeType,
        
        Password,
    }

}
