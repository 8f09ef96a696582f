namespace Solvimex.Sdk.OmService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class userFunctionCunstomSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private mainAreaUserFunctionType mainAreaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public mainAreaUserFunctionType MainArea {
            get {
                return this.mainAreaField;
            }
            set {
                this.mainAreaField = value;
                this.RaisePropertyChanged("MainArea");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class mainAreaUserFunctionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uFUserType userField;
        
        private uFGeneralType generalField;
        
        private paperTypeSelectType drawerPaperTypeField;
        
        private uFCopyType copyField;
        
        private paperTypeSelectType paperTypeField;
        
        private uFCopyOriginalType copyOriginalField;
        
        private paperTypeSelectType copyBypassFeedField;
        
        private wifiDirectSettingType wifiDirectSettingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uFUserType User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
                this.RaisePropertyChanged("User");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uFGeneralType General {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
                this.RaisePropertyChanged("General");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public paperTypeSelectType DrawerPaperType {
            get {
                return this.drawerPaperTypeField;
            }
            set {
                this.drawerPaperTypeField = value;
                this.RaisePropertyChanged("DrawerPaperType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uFCopyType Copy {
            get {
                return this.copyField;
            }
            set {
                this.copyField = value;
                this.RaisePropertyChanged("Copy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public paperTypeSelectType PaperType {
            get {
                return this.paperTypeField;
            }
            set {
                this.paperTypeField = value;
                this.RaisePropertyChanged("PaperType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uFCopyOriginalType CopyOriginal {
            get {
                return this.copyOriginalField;
            }
            set {
                this.copyOriginalField = value;
                this.RaisePropertyChanged("CopyOriginal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public paperTypeSelectType CopyBypassFeed {
            get {
                return this.copyBypassFeedField;
            }
            set {
                this.copyBypassFeedField = value;
                this.RaisePropertyChanged("CopyBypassFeed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public wifiDirectSettingType WifiDirectSetting {
            get {
                return this.wifiDirectSettingField;
            }
            set {
                this.wifiDirectSettingField = value;
                this.RaisePropertyChanged("WifiDirectSetting");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class uFUserType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool drawerField;
        
        private bool drawerFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Drawer {
            get {
                return this.drawerField;
            }
            set {
                this.drawerField = value;
                this.RaisePropertyChanged("Drawer");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrawerSpecified {
            get {
                return this.drawerFieldSpecified;
            }
            set {
                this.drawerFieldSpecified = value;
                this.RaisePropertyChanged("DrawerSpecified");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class uFGeneralType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool changeLanguageField;
        
        private bool changeLanguageFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ChangeLanguage {
            get {
                return this.changeLanguageField;
            }
            set {
                this.changeLanguageField = value;
                this.RaisePropertyChanged("ChangeLanguage");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChangeLanguageSpecified {
            get {
                return this.changeLanguageFieldSpecified;
            }
            set {
                this.changeLanguageFieldSpecified = value;
                this.RaisePropertyChanged("ChangeLanguageSpecified");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class uFCopyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool colorExposureTextField;
        
        private bool colorExposureTextFieldSpecified;
        
        private exposureSelectType colorExposureField;
        
        private bool blackExposureTextField;
        
        private bool blackExposureTextFieldSpecified;
        
        private exposureSelectType blackExposureField;
        
        private bool colorModeTextField;
        
        private bool colorModeTextFieldSpecified;
        
        private colorSelectSettingType colorModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ColorExposureText {
            get {
                return this.colorExposureTextField;
            }
            set {
                this.colorExposureTextField = value;
                this.RaisePropertyChanged("ColorExposureText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorExposureTextSpecified {
            get {
                return this.colorExposureTextFieldSpecified;
            }
            set {
                this.colorExposureTextFieldSpecified = value;
                this.RaisePropertyChanged("ColorExposureTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public exposureSelectType ColorExposure {
            get {
                return this.colorExposureField;
            }
            set {
                this.colorExposureField = value;
                this.RaisePropertyChanged("ColorExposure");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool BlackExposureText {
            get {
                return this.blackExposureTextField;
            }
            set {
                this.blackExposureTextField = value;
                this.RaisePropertyChanged("BlackExposureText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackExposureTextSpecified {
            get {
                return this.blackExposureTextFieldSpecified;
            }
            set {
                this.blackExposureTextFieldSpecified = value;
                this.RaisePropertyChanged("BlackExposureTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public exposureSelectType BlackExposure {
            get {
                return this.blackExposureField;
            }
            set {
                this.blackExposureField = value;
                this.RaisePropertyChanged("BlackExposure");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ColorModeText {
            get {
                return this.colorModeTextField;
            }
            set {
                this.colorModeTextField = value;
                this.RaisePropertyChanged("ColorModeText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorModeTextSpecified {
            get {
                return this.colorModeTextFieldSpecified;
            }
            set {
                this.colorModeTextFieldSpecified = value;
                this.RaisePropertyChanged("ColorModeTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public colorSelectSettingType ColorMode {
            get {
                return this.colorModeField;
            }
            set {
                this.colorModeField = value;
                this.RaisePropertyChanged("ColorMode");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exposureSelectType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool autoField;
        
        private bool autoFieldSpecified;
        
        private bool manualField;
        
        private bool manualFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Auto {
            get {
                return this.autoField;
            }
            set {
                this.autoField = value;
                this.RaisePropertyChanged("Auto");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoSpecified {
            get {
                return this.autoFieldSpecified;
            }
            set {
                this.autoFieldSpecified = value;
                this.RaisePropertyChanged("AutoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
                this.RaisePropertyChanged("Manual");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManualSpecified {
            get {
                return this.manualFieldSpecified;
            }
            set {
                this.manualFieldSpecified = value;
                this.RaisePropertyChanged("ManualSpecified");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class uFCopyOriginalType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool colorOriginalModeTextField;
        
        private bool colorOriginalModeTextFieldSpecified;
        
        private originalModeColorType colorOriginalModeField;
        
        private bool blackOriginalModeTextField;
        
        private bool blackOriginalModeTextFieldSpecified;
        
        private originalModeBlackType blackOriginalModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ColorOriginalModeText {
            get {
                return this.colorOriginalModeTextField;
            }
            set {
                this.colorOriginalModeTextField = value;
                this.RaisePropertyChanged("ColorOriginalModeText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorOriginalModeTextSpecified {
            get {
                return this.colorOriginalModeTextFieldSpecified;
            }
            set {
                this.colorOriginalModeTextFieldSpecified = value;
                this.RaisePropertyChanged("ColorOriginalModeTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public originalModeColorType ColorOriginalMode {
            get {
                return this.colorOriginalModeField;
            }
            set {
                this.colorOriginalModeField = value;
                this.RaisePropertyChanged("ColorOriginalMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool BlackOriginalModeText {
            get {
                return this.blackOriginalModeTextField;
            }
            set {
                this.blackOriginalModeTextField = value;
                this.RaisePropertyChanged("BlackOriginalModeText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackOriginalModeTextSpecified {
            get {
                return this.blackOriginalModeTextFieldSpecified;
            }
            set {
                this.blackOriginalModeTextFieldSpecified = value;
                this.RaisePropertyChanged("BlackOriginalModeTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public originalModeBlackType BlackOriginalMode {
            get {
                return this.blackOriginalModeField;
            }
            set {
                this.blackOriginalModeField = value;
                this.RaisePropertyChanged("BlackOriginalMode");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class originalModeColorType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool textPhotoField;
        
        private bool textPhotoFieldSpecified;
        
        private bool textField;
        
        private bool textFieldSpecified;
        
        private bool photoField;
        
        private bool photoFieldSpecified;
        
        private bool printedImageField;
        
        private bool printedImageFieldSpecified;
        
        private bool mapField;
        
        private bool mapFieldSpecified;
        
        private bool blueOriginalField;
        
        private bool blueOriginalFieldSpecified;
        
        private bool customField;
        
        private bool customFieldSpecified;
        
        private bool redSealField;
        
        private bool redSealFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool TextPhoto {
            get {
                return this.textPhotoField;
            }
            set {
                this.textPhotoField = value;
                this.RaisePropertyChanged("TextPhoto");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextPhotoSpecified {
            get {
                return this.textPhotoFieldSpecified;
            }
            set {
                this.textPhotoFieldSpecified = value;
                this.RaisePropertyChanged("TextPhotoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
                this.RaisePropertyChanged("TextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Photo {
            get {
                return this.photoField;
            }
            set {
                this.photoField = value;
                this.RaisePropertyChanged("Photo");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhotoSpecified {
            get {
                return this.photoFieldSpecified;
            }
            set {
                this.photoFieldSpecified = value;
                this.RaisePropertyChanged("PhotoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool PrintedImage {
            get {
                return this.printedImageField;
            }
            set {
                this.printedImageField = value;
                this.RaisePropertyChanged("PrintedImage");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintedImageSpecified {
            get {
                return this.printedImageFieldSpecified;
            }
            set {
                this.printedImageFieldSpecified = value;
                this.RaisePropertyChanged("PrintedImageSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool Map {
            get {
                return this.mapField;
            }
            set {
                this.mapField = value;
                this.RaisePropertyChanged("Map");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MapSpecified {
            get {
                return this.mapFieldSpecified;
            }
            set {
                this.mapFieldSpecified = value;
                this.RaisePropertyChanged("MapSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool BlueOriginal {
            get {
                return this.blueOriginalField;
            }
            set {
                this.blueOriginalField = value;
                this.RaisePropertyChanged("BlueOriginal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlueOriginalSpecified {
            get {
                return this.blueOriginalFieldSpecified;
            }
            set {
                this.blueOriginalFieldSpecified = value;
                this.RaisePropertyChanged("BlueOriginalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
                this.RaisePropertyChanged("Custom");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomSpecified {
            get {
                return this.customFieldSpecified;
            }
            set {
                this.customFieldSpecified = value;
                this.RaisePropertyChanged("CustomSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool RedSeal {
            get {
                return this.redSealField;
            }
            set {
                this.redSealField = value;
                this.RaisePropertyChanged("RedSeal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RedSealSpecified {
            get {
                return this.redSealFieldSpecified;
            }
            set {
                this.redSealFieldSpecified = value;
                this.RaisePropertyChanged("RedSealSpecified");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class originalModeBlackType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool textPhotoField;
        
        private bool textPhotoFieldSpecified;
        
        private bool textField;
        
        private bool textFieldSpecified;
        
        private bool photoField;
        
        private bool photoFieldSpecified;
        
        private bool imageSmoothingField;
        
        private bool imageSmoothingFieldSpecified;
        
        private bool blueOriginalField;
        
        private bool blueOriginalFieldSpecified;
        
        private bool customField;
        
        private bool customFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool TextPhoto {
            get {
                return this.textPhotoField;
            }
            set {
                this.textPhotoField = value;
                this.RaisePropertyChanged("TextPhoto");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextPhotoSpecified {
            get {
                return this.textPhotoFieldSpecified;
            }
            set {
                this.textPhotoFieldSpecified = value;
                this.RaisePropertyChanged("TextPhotoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
                this.RaisePropertyChanged("TextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Photo {
            get {
                return this.photoField;
            }
            set {
                this.photoField = value;
                this.RaisePropertyChanged("Photo");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhotoSpecified {
            get {
                return this.photoFieldSpecified;
            }
            set {
                this.photoFieldSpecified = value;
                this.RaisePropertyChanged("PhotoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ImageSmoothing {
            get {
                return this.imageSmoothingField;
            }
            set {
                this.imageSmoothingField = value;
                this.RaisePropertyChanged("ImageSmoothing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageSmoothingSpecified {
            get {
                return this.imageSmoothingFieldSpecified;
            }
            set {
                this.imageSmoothingFieldSpecified = value;
                this.RaisePropertyChanged("ImageSmoothingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool BlueOriginal {
            get {
                return this.blueOriginalField;
            }
            set {
                this.blueOriginalField = value;
                this.RaisePropertyChanged("BlueOriginal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlueOriginalSpecified {
            get {
                return this.blueOriginalFieldSpecified;
            }
            set {
                this.blueOriginalFieldSpecified = value;
                this.RaisePropertyChanged("BlueOriginalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
                this.RaisePropertyChanged("Custom");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomSpecified {
            get {
                return this.customFieldSpecified;
            }
            set {
                this.customFieldSpecified = value;
                this.RaisePropertyChanged("CustomSpecified");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wifiDirectSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool pBCField;
        
        private bool pBCFieldSpecified;
        
        private bool pINField;
        
        private bool pINFieldSpecified;
        
        private bool deviceInformationField;
        
        private bool deviceInformationFieldSpecified;
        
        private bool connectionStatusField;
        
        private bool connectionStatusFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool PBC {
            get {
                return this.pBCField;
            }
            set {
                this.pBCField = value;
                this.RaisePropertyChanged("PBC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PBCSpecified {
            get {
                return this.pBCFieldSpecified;
            }
            set {
                this.pBCFieldSpecified = value;
                this.RaisePropertyChanged("PBCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool PIN {
            get {
                return this.pINField;
            }
            set {
                this.pINField = value;
                this.RaisePropertyChanged("PIN");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PINSpecified {
            get {
                return this.pINFieldSpecified;
            }
            set {
                this.pINFieldSpecified = value;
                this.RaisePropertyChanged("PINSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool DeviceInformation {
            get {
                return this.deviceInformationField;
            }
            set {
                this.deviceInformationField = value;
                this.RaisePropertyChanged("DeviceInformation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceInformationSpecified {
            get {
                return this.deviceInformationFieldSpecified;
            }
            set {
                this.deviceInformationFieldSpecified = value;
                this.RaisePropertyChanged("DeviceInformationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ConnectionStatus {
            get {
                return this.connectionStatusField;
            }
            set {
                this.connectionStatusField = value;
                this.RaisePropertyChanged("ConnectionStatus");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConnectionStatusSpecified {
            get {
                return this.connectionStatusFieldSpecified;
            }
            set {
                this.connectionStatusFieldSpecified = value;
                this.RaisePropertyChanged("ConnectionStatusSpecified");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class simpleCopyCustomSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private mainAreaSimpleCopyType mainAreaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public mainAreaSimpleCopyType MainArea {
            get {
                return this.mainAreaField;
            }
            set {
                this.mainAreaField = value;
                this.RaisePropertyChanged("MainArea");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
