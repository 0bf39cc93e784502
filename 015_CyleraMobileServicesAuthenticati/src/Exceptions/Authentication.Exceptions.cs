/*
 * Defines an exception type for rejected login credentials, carrying only a message.
 */
namespace Cylera.Mobile.Services.Authentication.Exceptions;

using System;

public class InvalidCredentialsException : Exception
{
    public InvalidCredentialsException(string message) : base(message) { }
}
