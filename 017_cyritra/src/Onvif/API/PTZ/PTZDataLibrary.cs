namespace Onvif.API.PTZ {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum PTZPresetTourDirection {
        Forward,
        
        Backward,
        
        Extended,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum PTZPresetTourOperation {
        Start,
        
        Stop,
        
        Pause,
        
        Extended,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum PTZPresetTourState {
        Idle,
        
        Touring,
        
        Paused,
        
        Extended,
    }

    [Serializable()]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RelayIdleState {
        closed,
        
        open,
    }

    [Serializable()]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RelayMode {
        Monostable,

        Bistable,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum ReverseMode {
        OFF,

        ON,

        AUTO,

        Extended,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum RotateMode {
        OFF,

        ON,

        AUTO,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum SceneOrientationMode {
        MANUAL,
        
        AUTO,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum VideoEncoding {
        JPEG,
        
        MPEG4,
        
        H264,
    }

    [Serializable()]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    public enum WhiteBalanceMode {
        AUTO,
        
        MANUAL,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum WideDynamicMode {
        OFF,
        
        ON,  
    }
}
