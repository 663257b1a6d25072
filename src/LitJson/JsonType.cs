/*
 * The kinds of JSON value; None comes first, so a default JsonType is None.
 */
using System;

namespace LitJson
{
    public enum JsonType
    {
        None,

        Object,

        Array,

        String,

        Int,

        Long,

        Single,

        Double,

        Boolean
    }
}
