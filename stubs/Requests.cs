// Stand-in for the host framework: requests, the request builder and the value extractor that
// takes each parameter's bit field out of the register words the device returned.
using System.Collections.Generic;
using System.Linq;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared
{
    public abstract class CommunicationRequest
    {
    }

    /// <summary>
    /// One parameter of a direct request. A read gets the whole register word as its value.
    /// </summary>
    public class DirectControl
    {
        public DirectControl(ParameterDefinition definition, ExchangeMapping location, bool isWrite, ulong value)
        {
            Definition = definition;
            Location = location;
            IsWrite = isWrite;
            Value = value;
        }

        public ParameterDefinition Definition { get; }
        public ExchangeMapping Location { get; }
        public bool IsWrite { get; }
        public ulong Value { get; set; }
    }

    public class DirectRequest : CommunicationRequest
    {
        public DirectRequest(IList<DirectControl> controls)
        {
            Controls = controls;
        }

        public IList<DirectControl> Controls { get; }
    }

    public class DirectRequestBuilder
    {
        private readonly IParameterLookup _parameterLookup;
        private List<DirectControl> _controls = new List<DirectControl>();
        private ParameterDefinition _definition;
        private ExchangeMapping _location;

        public DirectRequestBuilder(IParameterLookup parameterLookup)
        {
            _parameterLookup = parameterLookup;
        }

        public DirectRequestBuilder WithControl(string parameterName)
        {
            _definition = _parameterLookup.GetParameterDefinition(parameterName);
            return this;
        }

        public DirectRequestBuilder AtLocation(ExchangeMapping location)
        {
            _location = location;
            return this;
        }

        public DirectRequestBuilder ReadRequest()
        {
            _controls.Add(new DirectControl(_definition, _location, false, 0));
            return this;
        }

        public DirectRequestBuilder AtValue(ulong value)
        {
            _controls.Add(new DirectControl(_definition, _location, true, value));
            return this;
        }

        /// <summary>
        /// Hands out the request and starts an empty one, so one builder serves many requests.
        /// </summary>
        public DirectRequest Build()
        {
            var request = new DirectRequest(_controls);
            _controls = new List<DirectControl>();
            return request;
        }
    }

    public class ValueExtractor
    {
        private readonly DirectRequest _request;

        public ValueExtractor(CommunicationRequest request)
        {
            _request = (DirectRequest)request;
        }

        /// <summary>
        /// The parameter's bit field of the word read for it at that location; a parameter that
        /// the request does not read there throws InvalidOperationException.
        /// </summary>
        public uint GetUnsignedValue(string parameterName, ExchangeMapping location, int index)
        {
            DirectControl control = _request.Controls.First(c => !c.IsWrite && c.Definition.Name == parameterName && c.Location == location);
            ulong mask = (1UL << control.Definition.BitWidth) - 1;
            return (uint)((control.Value >> control.Definition.BitOffset) & mask);
        }

        public bool GetBooleanValue(string parameterName, ExchangeMapping location)
        {
            return GetUnsignedValue(parameterName, location, 0) != 0;
        }
    }

    public abstract class CommunicationData
    {
    }

    public record CommandID(string Name, uint Number, int Size);

    public class CommandData : CommunicationData
    {
        public CommandData(CommandID commandID, params ulong[] data)
        {
            CommandID = commandID;
            Data = data;
        }

        public CommandID CommandID { get; }
        public ulong[] Data { get; }
    }
}
