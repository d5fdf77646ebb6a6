/*
 * Enumerates token kinds: five punctuation or spacing marks and one Text kind.
 */
namespace WebMonDataImporterTool {
   public enum TokenType {    
       Slash,    
       DoubleSlash,    
       Quote,    
       Colon,
       Space,
       Text
   }
}
