// Stand-in for CSharp.Library.Resolver.ApplyDataContractResolverAttribute of the company library (not served): an
// operation behaviour (IDuplexService's operations) whose data contract serializer resolves the types of a message by
// their names (type and assembly), so the messages derived from the declared one need no [KnownType].
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace CSharp.Library.Resolver
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ApplyDataContractResolverAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters) { }

        public void ApplyClientBehavior(OperationDescription description, ClientOperation proxy) { Apply(description); }

        public void ApplyDispatchBehavior(OperationDescription description, DispatchOperation dispatch) { Apply(description); }

        public void Validate(OperationDescription description) { }

        private static void Apply(OperationDescription description)
        {
            description.Behaviors.Find<DataContractSerializerOperationBehavior>().DataContractResolver = new TypeNameResolver();
        }

        private class TypeNameResolver : DataContractResolver
        {
            public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver, out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
            {
                if (knownTypeResolver.TryResolveType(type, declaredType, null, out typeName, out typeNamespace))
                    return true;
                var names = new XmlDictionary();
                typeName = names.Add(type.FullName);
                typeNamespace = names.Add(type.Assembly.FullName);
                return true;
            }

            public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
            {
                return knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null) ?? Type.GetType(typeName + ", " + typeNamespace);
            }
        }
    }
}
