/*
 * Holds a key number together with that key's ILicense list. Both fields are readonly, but the
 * constructor keeps the caller's list itself, so the list's contents can still change.
 */
using System.Collections.Generic;
using com.wibu.cps.Runtime;
using MELVENIX.Core.License.CodeMeter;
using MELVENIX.Core.License.CodeMeter.Interfaces;
using MELVENIX.Core.SupportManager.API.Client;

namespace MELVENIX.Core.SupportManager.Models
{
    public class Dongle
    {
        public readonly string KeyNumber;
        public readonly List<ILicense> Licenses;

        public Dongle(string keyNumber, List<ILicense> licenses)
        {
            KeyNumber = keyNumber;
            Licenses = licenses;
        }
    }
}
