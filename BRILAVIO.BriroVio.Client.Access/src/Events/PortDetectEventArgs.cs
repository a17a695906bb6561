/*
 * Groups several small immutable event payloads: a detected serial port with its baud rate, an
 * identifier string read from a port, a clicked finger from a hands control, and a property name
 * with its BaseObject data. Each class copies its constructor arguments into private fields and
 * exposes them through getter-only properties, so a subscriber cannot alter what the raiser
 * passed.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access.Events
{
    public class PortDetectEventArgs : EventArgs
    {
        private string _Port;
        private int _BaudRate;

        public PortDetectEventArgs(string Port, int BaudRate)
        {
            this._Port = Port;
            this._BaudRate = BaudRate;
        }

        public string Port
        {
            get
            {
                return this._Port;
            }
        }

        public int BaudRate
        {
            get
            {
                return this._BaudRate;
            }
        }
    }

    public class PortIdentifierReadEventArgs : EventArgs
    {
        private string _Identifier;

        public PortIdentifierReadEventArgs(string Identifier)
        {
            this._Identifier = Identifier;
        }

        public string Identifier
        {
            get
            {
                return this._Identifier;
            }
        }
    }

    /// <summary>
    /// Carries the FingerType chosen in a hands control so subscribers can tell which finger was
    /// clicked.
    /// </summary>
    public class ControlHandsFingerClickEventArgs : EventArgs
    {
        private FingerType fingerType;

        public ControlHandsFingerClickEventArgs(FingerType fingerType)
        {
            this.fingerType = fingerType;
        }

        public FingerType FingerType
        {
            get
            {
                return this.fingerType;
            }
        }
    }

    /// <summary>
    /// Pairs a changed property's name with its BaseObject value; both are stored exactly as the
    /// raiser passed them, without any checks.
    /// </summary>
    public class MessengeDefinicePropertyChangedEventArgs : EventArgs
    {
        string propertyName;
        BaseObjects.BaseObject propertydata;

        public BaseObjects.BaseObject Propertydata
        {
            get { return propertydata; }
        }
        public string PropertyName
        {
            get { return propertyName; }
        }

        public MessengeDefinicePropertyChangedEventArgs(string propertyName, BaseObjects.BaseObject propertydata)
        {
            this.propertyName = propertyName;
            this.propertydata = propertydata;
        }
    }
}
