namespace Talberix.KSeF {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TFakturaZalacznik {
        
        private List<FakturaBlokDanych> _blokDanych;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BlokDanych")]
        public List<FakturaBlokDanych> BlokDanych 
        {
            get 
            {
                if (this._blokDanych == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this._blokDanych = new List<FakturaBlokDanych>();
                }
                return this._blokDanych;
            }
            set
            {
                if ((this._blokDanych != value))
                {
                    this._blokDanych = value;
                    this.BlokDanychSpecified = ((value != null) 
                                && (value.Count > 0));
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlokDanychSpecified {
            get { return ((this._blokDanych != null) 
                        && (this._blokDanych.Count > 0)); }
            set { }
        }
    }
}
