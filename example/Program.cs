// The host's part and no more: finds the Digital11 platform through its MEF export, creates it
// with the data provider named in its metadata, fills the device stand-in from a device file and
// prints what the read-status and device-info jobs read from it.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.ReflectionModel;
using System.Globalization;
using System.IO;
using System.Linq;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace D11.Example
{
    internal static class Program
    {
        /// <summary>
        /// Returns 2 when the argument count is not exactly one, 1 when the platform throws
        /// CommunicationFrameworkException while the status or device info is read or decoded, and
        /// 0 after both reports are printed. Other exceptions are not caught, among them a missing
        /// device file, an unparsable value, or a failing export search.
        /// </summary>
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <device file>");
                return 2;
            }

            // A typed MEF export of IPlatformTypes carries this default contract name, so
            // comparing against it picks out platform exports from every part found.
            string contractName = AttributedModelServices.GetContractName(typeof(IPlatformTypes));
            // Every part in the application's base directory is paired with each of its export
            // definitions. Single throws unless exactly one pair has the platform contract and
            // "IcType" metadata equal to Digital11. The static Equals compares the boxed metadata
            // value with the boxed enum.
            var (part, export) = new DirectoryCatalog(AppContext.BaseDirectory).Parts.AsEnumerable()
                .SelectMany(p => p.ExportDefinitions.Select(e => (p, e)))
                .Single(x => x.e.ContractName == contractName && Equals(x.e.Metadata["IcType"], IcType.Digital11));
            // The provider type is taken from the same export's metadata and needs a public
            // parameterless constructor.
            var provider = (IPlatformTypesDataProvider)Activator.CreateInstance((Type)export.Metadata["IPlatformTypesDataProvider"]);
            // The platform is built by reflection with the provider as its only constructor
            // argument, not through a composition container, so MEF satisfies none of its imports.
            var platform = (IPlatformTypes)Activator.CreateInstance(ReflectionModelServices.GetPartType(part).Value, provider);

            // The device and the builder both work from the same provider's tables, so every name
            // in the device file must be a parameter that the platform knows.
            var device = new DeviceStandIn(provider);
            var builder = new DirectRequestBuilder(new TableLookup(provider));
            foreach (string line in File.ReadLines(args[0]))
            {
                // Text after '#' is dropped, and only lines that split into exactly two pieces
                // around '=' are used. For example, "f_sys_serial_lo = 0x1E240 # low" gives the
                // name f_sys_serial_lo and the value 123456. Blank lines, comment-only lines and
                // lines with two '=' are skipped.
                string[] pair = line.Split('#')[0].Split('=');
                if (pair.Length == 2)
                {
                    string value = pair[1].Trim();
                    // A value with a 0x prefix is read as hexadecimal; anything else is read as
                    // decimal in the invariant culture. A malformed value throws before anything
                    // reaches the device.
                    builder.WithControl(pair[0].Trim()).AtLocation(ExchangeMapping.Write).AtValue(value.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                        ? Convert.ToUInt64(value, 16)
                        : ulong.Parse(value, CultureInfo.InvariantCulture));
                }
            }
            // All the file's writes go in one request and run before any read, so the reads see
            // these values. A register the file never writes reads back as 0.
            device.Execute(builder.Build());

            try
            {
                IParameterUtilities utilities = platform.ParameterUtilities;
                // The same request object is built, executed on the device, which fills in its
                // read values, and then decoded, so these three steps must stay in this order.
                DirectRequest request = utilities.GetReadStatusRequest();
                device.Execute(request);
                CompleteHiStatusDto status = utilities.GetStatusFromRequest(request, OneSide.Left, ActiveBootMode.Firmware);
                Console.WriteLine($"IC type: {status.PlatformInfo.IcType}");
                Console.WriteLine($"Hardware version: {status.PlatformInfo.MaskInfo.HwVersion}");
                Console.WriteLine($"Mask number: {status.PlatformInfo.MaskInfo.MaskNumber}");
                Console.WriteLine($"Firmware version: {status.PlatformInfo.FirmwareVersion}");
                Console.WriteLine($"Serial number: {status.SerialNumber}");
                // The raw side value is cast to OneSide, so 0 prints Left, 1 prints Right, and any
                // other number prints as itself.
                Console.WriteLine($"Ear side: {(OneSide)status.HiEarSide}");
                Console.WriteLine($"Company: {status.Brand}");
                Console.WriteLine($"Programs: {status.StateInfo.NumberOfPrograms}");
                Console.WriteLine($"Receiver: {status.ArdReceiverInfo.Receiver.ReceiverSize}");
                Console.WriteLine($"RF available: {status.RfSystemInfo.RfAvailable}");
                Console.WriteLine($"RF firmware version: {status.RfSystemInfo.RfFw}");
                Console.WriteLine($"TeleCare version: {status.FeatureInfo.TimeAware}");

                // The flag makes the builder add either the checked or the unchecked IC-type read.
                // It must match the flag given to GetDeviceInfoFromRequest below, or the decoder
                // will look for controls that the request never read.
                request = utilities.GetReadDeviceInfoRequest(true);
                device.Execute(request);
                DeviceInfoDto info = utilities.GetDeviceInfoFromRequest(request, true);
                Console.WriteLine($"Felix revision: {info.FelixRevision}");
                Console.WriteLine($"Diana revision: {info.DianaRevision}");
                Console.WriteLine($"Device info firmware version: {info.FirmwareVersion}");
                Console.WriteLine($"Device info IC type: {info.IcType}");
                Console.WriteLine($"Device info RF available: {info.RfSystemAvailable}");
                Console.WriteLine($"Fixed hardware sys ID: {info.FixedHardwareSystemId}");
                return 0;
            }
            catch (CommunicationFrameworkException exception)
            {
                Console.WriteLine(exception.Message);
                return 1;
            }
        }
    }
}
