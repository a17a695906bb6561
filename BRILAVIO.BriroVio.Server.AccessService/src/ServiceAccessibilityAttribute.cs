using System;

namespace BRILAVIO.BriroVio.Client.Attributes
{
    /// <summary>
    /// Přístupnost služby: IgnoreAccessibility = služba se publikuje bez ohledu na licenci modulu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAccessibilityAttribute : Attribute
    {
        public bool IgnoreAccessibility { get; set; }
    }
}
