/*
 * Holds the broker address and credentials that EventBus connects with, and formats them as a
 * semicolon-separated string, either in full or with the password masked.
 */
namespace Evritro.Mps.Events
{
    public class RabbitMqConfig
    {
        public string Host { get; set; } = "rabbitmq";
        public int Port { get; set; } = 5672;
        public string Username { get; set; }
        public string Password { get; set; }

        public string ConnectionString()
        {
            return $"host={Host}:{Port};" +
                   $"username={Username};" +
                   $"password={Password}";
        }

        /// <summary>
        /// Same as <see cref="ConnectionString"/> but without a password.
        /// </summary>
        public string LoggableConnectionString()
        {
            // EventBus puts this form into initialization error messages, so they show host and
            // user but not the password.
            return $"host={Host}:{Port};" +
                   $"username={Username};" +
                   $"password=***";
        }
    }
}
