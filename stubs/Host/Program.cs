// Stand-in for RIA Services' hosting inside ASP.NET, which no registry serves (and no ASP.NET
// server runs here). It does the host's part and no more: it loads the web part in an application
// domain laid out as ASP.NET lays it out, reads one operation a line from standard input
// ("Service.Operation" and optionally a JSON object of the parameters by name), validates the
// arguments as RIA does before a call, calls the operation on a new instance of the service and
// prints the result as JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Hosting;
using System.Web.Script.Serialization;

namespace SPF_Logger.Stubs.Host
{
    public static class Program
    {
        /// <summary>
        /// Hosts the web part in the folder given (SPFLoggerWeb by default): its Web.config is
        /// the configuration, its bin/ holds the assemblies and its App_Data is |DataDirectory|.
        /// </summary>
        public static void Main(string[] args)
        {
            string application = Path.GetFullPath(args.Length > 0 ? args[0] : "SPFLoggerWeb");
            var host = (OperationHost)ApplicationHost.CreateApplicationHost(typeof(OperationHost), "/", application);
            host.Run();
        }
    }

    /// <summary>
    /// Runs in the web part's application domain and calls the operations of its services.
    /// </summary>
    public sealed class OperationHost : MarshalByRefObject
    {
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private Dictionary<string, Type> _services;

        public void Run()
        {
            // The services are the classes marked EnableClientAccess in the assemblies of bin/.
            string bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin");
            this._services = Directory.GetFiles(bin, "*.dll")
                .Select(file => Assembly.Load(AssemblyName.GetAssemblyName(file)))
                .SelectMany(assembly => assembly.GetTypes())
                .Where(type => type.GetCustomAttributes(true).Any(a => a.GetType().Name == "EnableClientAccessAttribute"))
                .ToDictionary(type => type.Name);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                {
                    Console.WriteLine(this.Execute(line.Trim()));
                }
            }
        }

        /// <summary>
        /// Calls one operation on a new instance of its service, and returns the result, the
        /// validation messages or the error as JSON.
        /// </summary>
        private string Execute(string line)
        {
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string parameters = space < 0 ? string.Empty : line.Substring(space + 1).Trim();

            int dot = name.IndexOf('.');
            Type service = null;
            MethodInfo operation = null;
            if (dot > 0 && this._services.TryGetValue(name.Substring(0, dot), out service))
            {
                operation = service.GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == name.Substring(dot + 1) && m.DeclaringType != typeof(object));
            }
            if (operation == null)
            {
                return this.Error("No operation " + name + ". The services are: " + string.Join(", ", this._services.Keys.OrderBy(k => k)) + ".");
            }

            object[] arguments;
            try
            {
                var values = parameters.Length == 0 ? new Dictionary<string, object>() : this._json.Deserialize<Dictionary<string, object>>(parameters);
                arguments = operation.GetParameters().Select(p => values.ContainsKey(p.Name) ? this._json.ConvertToType(values[p.Name], p.ParameterType) : null).ToArray();
            }
            catch (Exception e)
            {
                return this.Error("The parameters are not a JSON object of the operation's parameters: " + e.Message);
            }

            using (var instance = (IDisposable)Activator.CreateInstance(service))
            {
                List<ValidationResult> errors = Validate(instance, operation.GetParameters(), arguments);
                if (errors.Count > 0)
                {
                    return this._json.Serialize(new { ValidationErrors = errors.Select(r => r.ErrorMessage) });
                }

                object result;
                try
                {
                    result = operation.Invoke(instance, arguments);
                }
                catch (TargetInvocationException e)
                {
                    return this.Error(e.InnerException.Message);
                }

                // A query runs now, while its service and object context are still open.
                if (result is Enum)
                {
                    result = result.ToString();
                }
                else if (result is IEnumerable && !(result is string))
                {
                    result = ((IEnumerable)result).Cast<object>().ToList();
                }
                return this._json.Serialize(result);
            }
        }

        /// <summary>
        /// Checks each parameter's validation attributes, and the properties of a complex argument.
        /// </summary>
        private static List<ValidationResult> Validate(object service, ParameterInfo[] parameters, object[] arguments)
        {
            var errors = new List<ValidationResult>();
            for (int i = 0; i < parameters.Length; i++)
            {
                var context = new ValidationContext(service, null, null) { MemberName = parameters[i].Name, DisplayName = parameters[i].Name };
                Validator.TryValidateValue(arguments[i], context, errors, parameters[i].GetCustomAttributes<ValidationAttribute>());
                if (arguments[i] != null && Type.GetTypeCode(arguments[i].GetType()) == TypeCode.Object)
                {
                    Validator.TryValidateObject(arguments[i], new ValidationContext(arguments[i], null, null), errors, true);
                }
            }
            return errors;
        }

        private string Error(string message)
        {
            return this._json.Serialize(new { Error = message });
        }
    }
}
