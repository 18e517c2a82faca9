/*
 * Concrete, memberless model type inheriting messenger access and validation from its base.
 */
namespace Acars.Models;

public class Model : ObservableRecipientWithValidation;
