/*
 * Declares an attribute with no members; SymbolTable places it on its variables map.
 */
using System;

namespace Delta.Model.BaseType
{
    public class Reference : Attribute
    {
    }
}
