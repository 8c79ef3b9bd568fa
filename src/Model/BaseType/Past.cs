/*
 * Declares an attribute with no members, used only by being placed on code elements.
 */
using System;

namespace Delta.Model.BaseType
{
    public class Past : Attribute
    {
    }
}
