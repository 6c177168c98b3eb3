// Stand-in for Gardatra.APServiceManager12 (the native CRM's service manager, not to be had): services found by code or name, functions run with named in/out parameters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardatra.APServiceManager12
{
    public enum APServiceCode
    {
        SVC0001_DATABASE = 1,
        APDataService = 2
    }

    public enum APFunctionCode
    {
        FUNC0002_DATABASE_READ_DIRECTLY = 2
    }

    public interface IAPParameters
    {
        void SetValue(string name, object value);
        object GetValue(string name);
    }

    public interface IAPFunction
    {
        IAPParameters GetInputParameters();
        IAPParameters GetOutputParameters();
        void ExecuteFunction();
    }

    public interface IAPService
    {
        IAPService FindServiceName(string name);
        IAPFunction FindFunction(APFunctionCode code);
        IAPFunction FindFunctionName(string name);
    }

    public interface IAPServiceManager
    {
        IAPService FindService(APServiceCode code);
    }

    /// <summary>Named values; an unknown name reads as null.</summary>
    public class APParameters : IAPParameters
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void SetValue(string name, object value) => _values[name] = value;

        public object GetValue(string name) => _values.TryGetValue(name, out var value) ? value : null;
    }

    /// <summary>A function whose body the host supplies: it reads the input and fills the output parameters.</summary>
    public class APFunction : IAPFunction
    {
        private readonly Action<IAPParameters, IAPParameters> _body;
        private readonly APParameters _input = new APParameters();
        private APParameters _output = new APParameters();

        public APFunction(APFunctionCode code, string name, Action<IAPParameters, IAPParameters> body)
        {
            Code = code;
            Name = name;
            _body = body;
        }

        public APFunctionCode Code { get; }
        public string Name { get; }

        public IAPParameters GetInputParameters() => _input;
        public IAPParameters GetOutputParameters() => _output;

        /// <summary>Runs the body on the current input into a fresh output.</summary>
        public void ExecuteFunction()
        {
            _output = new APParameters();
            _body(_input, _output);
        }
    }

    public class APService : IAPService
    {
        public APService(APServiceCode code, string name)
        {
            Code = code;
            Name = name;
        }

        public APServiceCode Code { get; }
        public string Name { get; }
        public List<APService> Services { get; } = new List<APService>();
        public List<APFunction> Functions { get; } = new List<APFunction>();

        public IAPService FindServiceName(string name) =>
            Services.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

        public IAPFunction FindFunction(APFunctionCode code) => Functions.FirstOrDefault(f => f.Code == code);

        public IAPFunction FindFunctionName(string name) =>
            Functions.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>The services the host registered; the module manager hands this object out.</summary>
    public class APServiceManager : IAPServiceManager
    {
        public List<APService> Services { get; } = new List<APService>();

        public IAPService FindService(APServiceCode code) => Services.FirstOrDefault(s => s.Code == code);
    }
}
