/*
 * Declares a marker attribute that carries no data, applies only to classes, may appear once and
 * is not inherited.
 */
namespace OneOf
{
    using System;

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    sealed class GenerateOneOfAttribute : Attribute
    {
        public GenerateOneOfAttribute()
        {
        }
    }
}
