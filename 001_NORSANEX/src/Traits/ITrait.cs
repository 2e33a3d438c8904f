/*
 * Contract for objects that expose a proxy through GetTraitProxy.
 */
using System;
using Microsoft.Win32;
using System.Windows;


namespace NORSANEX.Traits
{
    public interface ITrait
    {
        Object GetTraitProxy();     
    }

}
