using System;

namespace Alea.Shared.Json
{
    /// <summary>
    /// Attribute class which may be used in polymorphic types such as 'Event' when using the 
    /// System.Text.Json serializer. The type instance is serialized to a wrapped object with a type 
    /// discriminator for serializing and deserializing polymorphic instances of a class. The 
    /// type wrapper "discriminator" controls which object type to use when deserializing an 
    /// abstract base class type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class JsonIncludeTypeAttribute(Type type) : Attribute
    {
        /// <summary>
        /// AllowMultiple lets a base class carry one attribute for each derived type it can
        /// deserialize to.
        /// </summary>
        public Type Type { get; private set; } = type;
    }
}
