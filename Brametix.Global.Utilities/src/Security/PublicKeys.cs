/*
 * Holds two long hexadecimal strings as const fields. Consts are compile-time constants, so they
 * can appear in attribute arguments, and their values are copied into calling assemblies. Any
 * change therefore needs those callers recompiled.
 */
namespace Brametix.Global.Utilities.Security
{
    public static class PublicKeys
    {
        public const string Brametix = "002400000480000094000000060200000024000052534131000400000100010007ca6311074e29a97098cbccdeed7ddaa7b75383a382087efe10f5e80ccd10fe3d629500ea17544d2047baa44da1b7b4cfb2c015d30755a630bf120edb975ede3a8e5426e5c354d83e04b5cc28d460fe66678a21ed706e51d37b987314caa68c25b85d0190aa0c424982ca67fb1eb1c80f998860c9af00551b6c96d0990b44cb";
        // Key extracted from the Castle DynamicProxyGenAssembly2 assembly (found in the keys folder).
        public const string DynamicProxyGenAssembly2 = "0024000004800000940000000602000000240000525341310004000001000100c547cac37abd99c8db225ef2f6c8a3602f3b3606cc9891605d02baa56104f4cfc0734aa39b93bf7852f7d9266654753cc297e7d2edfe0bac1cdcf9f717241550e0a7b191195b7667bb4f64bcb8e2121380fd1d9d46ad2d92d2d15605093924cceaf74c4861eff62abf69b9291ed0a340e113be11e6a7d3113e92484cf7045cc7";
        }
}
