-- views over several procedure families (loaded after db/sp/)
-- gallery pictures with their group (TCatg type 104): the fa imgGallery lists a group's cover pictures (ShowPlace = 1)
-- by picture language and reads a group's type (SubType) by group language (GLang)
CREATE OR REPLACE VIEW View_imgGalley_Groups AS
  SELECT g.*, c.CategoryName, c.Lang AS GLang, c.Type AS SubType
  FROM TGallery g JOIN TCatg c ON c.Id = g.GroupId;
