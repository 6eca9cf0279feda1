/*
 * Marks native-callable callback methods; its constructor ignores the type argument.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute {
        
        public MonoPInvokeCallbackAttribute(Type type) {
        }
}
