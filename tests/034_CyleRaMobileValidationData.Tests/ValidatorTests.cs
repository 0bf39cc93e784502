/*
 * Tests the validators two ways: by calling them directly, and through the Validate extension,
 * which reads a property's attribute. Each direct call is ValidateValue(value, required, extra)
 * and returns a ValidationReason. For the state and postal-code validators, the extra argument is
 * a country code that decides what is accepted. The password validator instead takes parallel
 * lists of regex rules and messages, and keeps the messages of failed rules in ErrorMessages. The
 * private SignUp class shows how ValidationAttr picks the validator and the messages.
 */
using System;
using CyleRa.Mobile.Validation.Data;
using CyleRa.Mobile.Validation.Data.Validators;

namespace CyleRa.Mobile.Validation.Data.Tests
{
    public class ValidatorTests
    {
        /// <summary>
        /// Each row gives a validator type, one value it must accept and one it must refuse.
        /// </summary>
        [Theory]
        [InlineData(typeof(EmailValidator), "golfer@club.com", "golfer@club")]
        [InlineData(typeof(PhoneNumberValidator), "(555) 123-4567", "12-34")]
        [InlineData(typeof(UsernameValidator), "golfer42", "go lf!")]
        [InlineData(typeof(PersonNameValidator), "Anne-Marie O'Neil", "Anne<script>")]
        [InlineData(typeof(CityNameValidator), "Saint-Louis", "City 9")]
        [InlineData(typeof(AddressValidator), "1 Main St", "ab")]
        [InlineData(typeof(CvvValidator), "123", "12a")]
        [InlineData(typeof(CreditCardNumberValidator), "4111 1111 1111 1111", "4111 1111 1111 1112")]
        public void Validators_AcceptGoodAndRefuseBadValues(Type validatorType, string good, string bad)
        {
            // CreateInstance needs a public parameterless constructor, and the cast requires each
            // listed type to be a Validator<string>.
            var validator = (Validator<string>)Activator.CreateInstance(validatorType);
            Assert.Equal(ValidationReason.Valid, validator.ValidateValue(good, true, null));
            Assert.Equal(ValidationReason.Invalid, validator.ValidateValue(bad, true, null));
            // With required set, a value of only whitespace counts as blank rather than invalid.
            Assert.Equal(ValidationReason.EmptyNullOrBlank, validator.ValidateValue(" ", true, null));
        }

        [Fact]
        public void CountryStateAndPostalCode_DependOnTheCountry()
        {
            Assert.Equal(ValidationReason.Valid, new CountryValidator().ValidateValue("US", true, null));
            Assert.Equal(ValidationReason.EmptyNullOrBlank, new CountryValidator().ValidateValue("", true, null));
            // An empty state is blank for "US", but the next line accepts it for "FR".
            Assert.Equal(ValidationReason.EmptyNullOrBlank, new StateValidator().ValidateValue("", true, "US"));
            Assert.Equal(ValidationReason.Valid, new StateValidator().ValidateValue("", true, "FR"));
            // The ZIP+4 form passes for "US", while four digits are refused.
            Assert.Equal(ValidationReason.Valid, new ZipCodeValidator().ValidateValue("90210-1234", true, "US"));
            Assert.Equal(ValidationReason.Invalid, new ZipCodeValidator().ValidateValue("9021", true, "US"));
            Assert.Equal(ValidationReason.Valid, new ZipCodeValidator().ValidateValue("K1A 0B1", true, "CA"));
            // "AE" needs no postal code, so an empty value is valid there, as IsPostalCodeRequired
            // confirms.
            Assert.Equal(ValidationReason.Valid, new ZipCodeValidator().ValidateValue("", true, "AE"));
            Assert.False(ZipCodeValidator.IsPostalCodeRequired("AE"));
        }

        [Fact]
        public void PasswordRules_CollectOneMessagePerFailedRule()
        {
            var validator = new PasswordValidator();
            var rules = new System.Collections.Generic.List<string> { ".{8,}", "[0-9]" };
            var errors = new System.Collections.Generic.List<string> { "too short", "no digit" };
            // "longpass1" has nine characters and a digit, so both rules pass; "short" fails both.
            Assert.Equal(ValidationReason.Valid, validator.ValidateValue("longpass1", rules, errors));
            Assert.Equal(ValidationReason.Invalid, validator.ValidateValue("short", rules, errors));
            // Messages are collected in rule order, one for each failed rule.
            Assert.Equal(new[] { "too short", "no digit" }, validator.ErrorMessages);
            // A new rule list replaces the old one; "longpass1" has no capital letter, so it is
            // refused.
            Assert.Equal(ValidationReason.Invalid, validator.ValidateValue("longpass1", new System.Collections.Generic.List<string> { "[A-Z]" }, new System.Collections.Generic.List<string> { "no capital" }));
        }

        [Fact]
        public void DateValidators_CheckLegalAgeAndExpiry()
        {
            // Thirty years back passes and seventeen years back fails. default(DateTime) is
            // treated as empty, not as a date.
            Assert.Equal(ValidationReason.Valid, new LegalAgeValidator().ValidateValue(DateTime.Now.AddYears(-30), true, null));
            Assert.Equal(ValidationReason.Invalid, new LegalAgeValidator().ValidateValue(DateTime.Now.AddYears(-17), true, null));
            Assert.Equal(ValidationReason.EmptyNullOrBlank, new LegalAgeValidator().ValidateValue(default(DateTime), true, null));
            // An expiry two months ahead is valid, and two months ago is invalid.
            Assert.Equal(ValidationReason.Valid, new CreditCardExpirationDateValidator().ValidateValue(DateTime.Now.AddMonths(2), true, null));
            Assert.Equal(ValidationReason.Invalid, new CreditCardExpirationDateValidator().ValidateValue(DateTime.Now.AddMonths(-2), true, null));
        }

        /// <summary>
        /// Email carries a ValidationAttr; Nickname has none, for the error case.
        /// </summary>
        private class SignUp
        {
            [ValidationAttr(ValidatorType = typeof(EmailValidator), IsRequired = true, ErrorMessage = "bad email", RequiredMessage = "email required")]
            public string Email { get; set; }

            public string Nickname { get; set; }
        }

        [Fact]
        public void Validate_ReadsTheAttributeOfTheProperty()
        {
            ValidationResult result = null;
            // "nope" fails the email validator, so the callback gets ErrorMessage. A null email
            // gets RequiredMessage instead.
            Assert.False(new SignUp { Email = "nope" }.Validate(x => x.Email, r => result = r));
            Assert.Equal("bad email", result.ErrorMessage);
            Assert.False(new SignUp().Validate(x => x.Email, r => result = r));
            Assert.Equal("email required", result.ErrorMessage);
            Assert.True(new SignUp { Email = "a@b.com" }.Validate(x => x.Email));
            // Validating a property that has no ValidationAttr throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new SignUp().Validate(x => x.Nickname));
        }
    }
}
