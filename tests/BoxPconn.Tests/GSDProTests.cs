/*
 * These tests check that a profile loaded from Data/Small.xml maps error type 1 to its text, and
 * that an unknown type returns the fallback string passed in.
 */
using System;
using System.IO;
using GSDPro;
using Xunit;

namespace BoxPconn.Tests
{
    public class GSDProTests
    {
        [Fact]
        public void ProfileMapsErrorTypesToPrimaryLanguageTexts()
        {
            ISO15745Profile profile = new ISO15745Profile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Small.xml"));
            Assert.Equal("Short circuit", profile.GetErrorTextByErrorTypeUInt(1, "0x00000001"));
            Assert.Equal("0x00000009", profile.GetErrorTextByErrorTypeUInt(9, "0x00000009"));
        }

        [Fact]
        public void ProfileInUseStartsEmpty()
        {
            // This passes only while nothing else has loaded a profile into the shared static
            // field.
            Assert.Equal("0x00000001", PubFile._iSo15745Profile.GetErrorTextByErrorTypeUInt(1, "0x00000001"));
        }
    }
}
