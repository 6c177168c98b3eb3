/*
 * Unit tests of the call model: how CallInfo normalises numbers, how Kontakt picks its address and
 * user from a call's direction, and which placeholders TryReplacePlaceholders fills.
 */
using System;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.GardatraPlacetel.Model;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>Placetel model rules (007): number normalisation, call-to-contact mapping, placeholders.</summary>
    public class PlacetelTests
    {
        [Theory]
        [InlineData("0301234", "0049301234")]
        [InlineData("0049301234", "0049301234")]
        [InlineData("+49301234", "+49301234")]
        [InlineData(null, "")]
        public void CallInfoNormalisesNumbers(string number, string expected)
        {
            // The same number goes to From and To so both are checked; a Duration of 125 becomes a
            // TimeSpan of two minutes five seconds.
            var call = new CallInfo(new CallListItem { From = number, To = number, Duration = 125 });

            Assert.Equal(expected, call.From);
            Assert.Equal(expected, call.To);
            Assert.Equal(TimeSpan.FromSeconds(125), call.DisplayDuration);
        }

        [Fact]
        public void ContactTakesFarSideAddressAndLocalUserByDirection()
        {
            // For an incoming call the far side is the caller, so AddressId comes from From (1)
            // and the user is the accepting target "anna".
            var incoming = new CallInfo(new CallListItem { Direction = DirectionTypes.Eingehend, From = "0301", To = "0302", AcceptingVoipTargetName = "anna", CallingVoipTargetName = "bert" })
            { GardatraAdressIdFrom = 1, GardatraAdressIdTo = 2 };
            // For an outgoing call the far side is the callee, so AddressId comes from To (2) and
            // the user is the calling target "bert"; Blocked adds the refusal sentence to the
            // remark.
            var outgoing = new CallInfo(new CallListItem { Direction = DirectionTypes.Ausgehend, From = "0301", To = "0302", AcceptingVoipTargetName = "anna", CallingVoipTargetName = "bert", CallState = HangupTypes.Blocked })
            { GardatraAdressIdFrom = 1, GardatraAdressIdTo = 2 };
            var inKontakt = new Kontakt();
            var outKontakt = new Kontakt();

            inKontakt.UpdateFromCallInfo(incoming);
            outKontakt.UpdateFromCallInfo(outgoing);

            Assert.Equal(1, inKontakt.AddressId);
            Assert.Equal("anna", inKontakt.GardatraUser);
            // The remark shows From in its normalised 0049 form.
            Assert.StartsWith("Eingehender Anruf von 0049301", inKontakt.Bemerkung);
            Assert.Equal(2, outKontakt.AddressId);
            Assert.Equal("bert", outKontakt.GardatraUser);
            Assert.StartsWith("Ausgehender Anruf von 0049301", outKontakt.Bemerkung);
            Assert.Contains("Der Anruf wurde abgelehnt.", outKontakt.Bemerkung);
            Assert.Equal("T", outKontakt.KontaktTyp);
        }

        [Fact]
        public void PlaceholdersAreFilledOnlyWhereValuesExist()
        {
            var begin = new DateTime(2024, 5, 6, 10, 0, 0);
            // All three contacts have a begin time; only the duration varies.
            var complete = new Kontakt { Bemerkung = "Beginn:{Beginn} Ende:{Ende} Dauer:{Dauer}", TimeStampBegin = begin, TelefonatDauerSek = 90 };
            var noDuration = new Kontakt { Bemerkung = "Beginn:{Beginn} Ende:{Ende} Dauer:{Dauer}", TimeStampBegin = begin };
            var unchanged = new Kontakt { Bemerkung = "Ende:{Ende}", TimeStampBegin = begin, TelefonatDauerSek = 0 };

            Assert.True(complete.TryReplacePlaceholders());
            Assert.Equal($"Beginn:{begin:t} Ende:{begin.AddSeconds(90):t} Dauer:90", complete.Bemerkung);
            // Returns true even though only {Beginn} could be filled; {Ende} and {Dauer} wait for
            // a duration.
            Assert.True(noDuration.TryReplacePlaceholders());
            Assert.Equal($"Beginn:{begin:t} Ende:{{Ende}} Dauer:{{Dauer}}", noDuration.Bemerkung);
            // A duration of 0 counts as none, and with no {Beginn} in the text nothing is
            // replaced, so the result is false and the text stays unchanged.
            Assert.False(unchanged.TryReplacePlaceholders());
            Assert.Equal("Ende:{Ende}", unchanged.Bemerkung);
        }
    }
}
